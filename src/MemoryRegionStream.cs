using System.IO;
using Norvatec.Framework.IO;

/// <summary>
/// A file stream tagged with the start and end addresses of a region. The addresses are only stored
/// and never checked against Length.
/// </summary>
internal class MemoryRegionStream : FileStream
{
	private readonly Address startAddress;
	private readonly Address endAddress;

	public MemoryRegionStream(string path, FileMode mode, FileAccess access, Address startAddress, Address endAddress)
		: base(path, mode, access)
	{
		this.startAddress = startAddress;
		this.endAddress = endAddress;
	}

	public Address StartAddress
	{
		get { return startAddress; }
	}

	public Address EndAddress
	{
		get { return endAddress; }
	}

	public override string ToString()
	{
		// Size is the file's Length, not EndAddress minus StartAddress.
		return string.Format("0x{0} - 0x{1} - Size: {2} bytes", StartAddress.ToString("X"), EndAddress.ToString("X"), Length);
	}
}
