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

	/// <summary>
	/// Opens a region dumped to a file named after its addresses, "START-END" in hex (an optional
	/// 0x before each and an extension after are allowed). A name of another form gives a region
	/// at address 0 that ends at the file's length.
	/// </summary>
	public MemoryRegionStream(string path, FileMode mode, FileAccess access, FileShare share)
		: base(path, mode, access, share)
	{
		string[] bounds = Path.GetFileNameWithoutExtension(path).Split('-');
		if (bounds.Length == 2 && TryParseHex(bounds[0], out ulong start) && TryParseHex(bounds[1], out ulong end))
		{
			this.startAddress = start;
			this.endAddress = end;
		}
		else
		{
			this.startAddress = Address.Zero;
			this.endAddress = (Address)Length;
		}
	}

	private static bool TryParseHex(string text, out ulong value)
	{
		text = text.Trim();
		if (text.StartsWith("0x", System.StringComparison.OrdinalIgnoreCase))
		{
			text = text.Substring(2);
		}

		return ulong.TryParse(text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out value);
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
