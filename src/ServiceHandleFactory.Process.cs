using System.Diagnostics;
using System.Linq;
using Norvatec.Framework.Logging;

/// <summary>
/// The loader of every machine that is not macOS: the game runs as the process "fm" (fm.exe),
/// read and written through the Win32 calls of ProcessMemoryAccessor.
/// </summary>
internal partial class ServiceHandleFactory
{
	internal const string GameProcessName = "fm";

	public ServiceHandleFactory(IFmrteLogger logger) : base(logger)
	{
	}

	internal override Process FindProcess()
	{
		return Process.GetProcessesByName(GameProcessName).FirstOrDefault();
	}

	protected override MemoryAccessor CreateAccessor(Process process)
	{
		return new ProcessMemoryAccessor(process);
	}
}
