/// <summary>
/// Metadata parsed from FmFile header
/// </summary>
internal class ArchiveContainer
{
	private byte[] data;
	/// <summary>
	/// Notify writes the archive again from this tree.
	/// </summary>
	private DirectoryNode rootFolder;

	/// <summary>
	/// File header bytes copied from original file
	/// </summary>
	internal byte[] Data { get => data; set => data = value; }
	/// <summary>
	/// Root file (file system simulation)
	/// </summary>
	internal DirectoryNode RootFolder { get => rootFolder; set => rootFolder = value; }
}
