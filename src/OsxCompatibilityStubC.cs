using System.Collections.Generic;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

/// <summary>
/// The version of a game read from a dump (a file or a folder of region files) rather than a
/// running process: it names no build, and its data lies where the dump's first version found it.
/// </summary>
internal class OsxCompatibilityStubC : RecordBase
{
	public OsxCompatibilityStubC(MemoryAccessor memory, IFmrteLogger logger) : base(memory, logger)
	{
		ValidNames = new List<string> { memory.Target?.VersionName ?? string.Empty };
	}

	public MemoryAccessor Accessor { get => Memory; set => Memory = value; }
}
