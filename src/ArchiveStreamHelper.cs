internal partial class ArchiveStreamHelper
{
	internal static void WriteSizeHeader(System.IO.Stream stream, int size)
	{
		// sets the right base file size
		stream.Seek(9, System.IO.SeekOrigin.Begin);
		// The size field sits at byte 9, matching the 9 that Notify subtracts.
		StreamWriteExtensions.WriteInt32(stream, size);
	}
}
