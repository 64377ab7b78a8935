/*
 * Holds an archive header's offset, length, compression flag and checksum, and maps a ScanMode to
 * a header size and back, so the size alone records the format kind. For example, SetKind(Fm2012)
 * stores 1582, and GetKind reads 1582 as Fm2012.
 */
using Serilog;

/// <summary>
/// Represents the FM file header
/// </summary>
internal class ArchiveHeader : FileHeader
{
	private int dataOffset;
	private int dataLength;
	private bool isCompressed;
	private byte[] checksum;

	internal int DataOffset
	{
		get { return dataOffset; }
		set { dataOffset = value; }
	}
	internal int DataLength
	{
		get { return dataLength; }
		set { dataLength = value; }
	}
	internal bool IsCompressed
	{
		get { return isCompressed; }
		set { isCompressed = value; }
	}
	internal byte[] Checksum
	{
		get { return checksum; }
		set { checksum = value; }
	}

	/// <inheritdoc />
	internal override void SetKind(ScanMode value)
	{
		// Sets the right magic number based on the value passed
		switch (value)
		{
			// Any other ScanMode value matches no case and leaves HeaderSize unchanged.
			case ScanMode.Fm2011:
				HeaderSize = 1326;
				break;
			case ScanMode.Fm2012:
				HeaderSize = 1582;
				break;
			case ScanMode.Fm2020:
				HeaderSize = 1838;
				break;
		}
	}

	/// <inheritdoc />
	internal override ScanMode GetKind()
	{
		if (HeaderSize >= 1838)
			return ScanMode.Fm2020;
		if (HeaderSize >= 1582)
			return ScanMode.Fm2012;
		// Any size under 1582, including an unset 0, reads as Fm2011.
		return ScanMode.Fm2011;
	}
}
