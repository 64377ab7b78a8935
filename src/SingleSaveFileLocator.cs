/*
 * Reads a UTF-8 path string at the pointer chain's last address; it is valid only when a file
 * exists at that path.
 */
using System.IO;

internal class SingleSaveFileLocator : IEntityInfo
{
	private MemoryAccessor __memory;
	private PointerChain __pointer;

	public SingleSaveFileLocator(MemoryAccessor memory, PointerChain pointer)
	{
		__memory = memory;
		__pointer = pointer;
	}

	public string GetName() => __memory.ReadUtf8String(__pointer.LastAddress, true);

	public bool IsValid() => File.Exists(GetName());
}
