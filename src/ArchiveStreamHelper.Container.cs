using System.IO;

/// <summary>
/// The container is the last section of a data package, at 9 + DataOffset: an Int32 length and
/// that many header bytes (ArchiveContainer.Data), then the folder tree. A folder is its name,
/// an Int32 file count with each file, an Int32 folder count with each folder. A file is its base
/// name and extension, then Int32 offset, original size and stored size, and from Fm2012 on its
/// Int32 entry index. Strings are stored as the header's flag says.
/// </summary>
internal partial class ArchiveStreamHelper
{
	internal static ArchiveContainer ReadContainer(Stream stream, ArchiveHeader header)
	{
		stream.Seek(9 + header.DataOffset, SeekOrigin.Begin);

		var container = new ArchiveContainer();
		container.Data = stream.ReadBytes(stream.ReadInt32());
		container.RootFolder = ReadFolder(stream, header.GetHeaderFlag(), header.GetKind(), 0);
		return container;
	}

	internal static void WriteContainer(Stream stream, ArchiveContainer container, SortMode flag, ScanMode kind)
	{
		byte[] data = container.Data ?? new byte[0];
		stream.WriteInt32(data.Length);
		stream.Write(data, 0, data.Length);
		WriteFolder(stream, container.RootFolder, flag, kind);
	}

	private static DirectoryNode ReadFolder(Stream stream, SortMode flag, ScanMode kind, int depth)
	{
		var folder = new DirectoryNode { Name = stream.ReadStringByMode(flag), Depth = depth };

		int files = stream.ReadInt32();
		for (int i = 0; i < files; i++)
		{
			var file = new FileEntry
			{
				BaseName = stream.ReadStringByMode(flag),
				Extension = stream.ReadStringByMode(flag),
				Offset = stream.ReadInt32(),
				OriginalSize = stream.ReadInt32(),
				CompressedSize = stream.ReadInt32()
			};
			file.EntryIndex = kind >= ScanMode.Fm2012 ? stream.ReadInt32() : i;
			folder.Files.Add(file);
		}

		int folders = stream.ReadInt32();
		for (int i = 0; i < folders; i++)
			folder.Directories.Add(ReadFolder(stream, flag, kind, depth + 1));

		return folder;
	}

	private static void WriteFolder(Stream stream, DirectoryNode folder, SortMode flag, ScanMode kind)
	{
		stream.WriteStringByMode(folder.Name ?? string.Empty, flag);

		stream.WriteInt32(folder.Files.Count);
		foreach (var file in folder.Files)
		{
			stream.WriteStringByMode(file.BaseName ?? string.Empty, flag);
			stream.WriteStringByMode(file.Extension ?? string.Empty, flag);
			stream.WriteInt32(file.Offset);
			stream.WriteInt32(file.OriginalSize);
			stream.WriteInt32(file.CompressedSize);
			if (kind >= ScanMode.Fm2012)
				stream.WriteInt32(file.EntryIndex);
		}

		stream.WriteInt32(folder.Directories.Count);
		foreach (var directory in folder.Directories)
			WriteFolder(stream, directory, flag, kind);
	}
}
