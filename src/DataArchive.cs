using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Serilog;

/// <summary>
/// Represents a FM data file
/// </summary>
internal class DataArchive : ReportBase<ArchiveHeader>
{
	/// <summary>
	/// Parsed entry tree; set only by Load, so every other member assumes Load has run.
	/// </summary>
	private ArchiveContainer container; // metadata
	private EntryWriter entryWriter; // entry writer
	private StandardHeaderReader headerReader; // header reader

	// Serialized FM file
	private Stream memoryFile;

	private DataArchive(String filePath)
	{
		caption = filePath;
		headerReader = new StandardHeaderReader();
	}

	/// <summary>
	/// Stream-backed archives get an empty caption, which Notify uses to tell them from disk-backed
	/// ones.
	/// </summary>
	private DataArchive(Stream file) : this(string.Empty)
	{
		memoryFile = file;
	}

	#region public file constructor
	/// <summary>
	/// Opens specified FM file from a stream
	/// </summary>
	/// <param name="fmFile">FM save file stream</param>
	/// <returns></returns>
	internal static DataArchive FromStream(Stream fmFile)
	{
		// copy file to memory for better performance
		MemoryStream stream = new MemoryStream();
		// Copies from the source's current position; no rewind is needed here because OpenSource
		// rewinds before every read.
		fmFile.CopyTo(stream);

		DataArchive file = new DataArchive(stream);
		file.Load();
		return file;
	}
	/// <summary>
	/// Opens specified FM file from disk
	/// </summary>
	/// <param name="filePath">FM save file path</param>
	/// <returns></returns>
	internal static DataArchive FromFile(string filePath)
	{
		DataArchive file = new DataArchive(filePath);
		file.Load();
		return file;
	}
	#endregion


	/// <summary>
	/// Gets the root data section
	/// </summary>
	internal DirectoryNode RootFolder
	{
		get { return container.RootFolder; }
	}

	internal void AddEntry(FileEntry section)
	{
		container.RootFolder.Files.Add(section);
	}

	internal string ExtractNamedEntry(string filePath, string outputDirectory)
	{
		var section = container.RootFolder.FindFile(filePath);
		if (section == null) { throw new FileNotFoundException($"{filePath} was not found"); }
		return this.ExtractToDirectory(outputDirectory, section);
	}

	internal string ExtractEntryToFolder(FileEntry section, string outputDirectory)
	{
		if (section == null) { throw new ArgumentNullException("FileToExtract cannot be null"); }
		return this.ExtractToDirectory(outputDirectory, section);
	}

	internal void ExtractAllTo(String filePath)
	{
		this.ExtractFolder(filePath, container.RootFolder);
	}

	internal Stream OpenEntryStream(string filePath)
	{
		var section = container.RootFolder.FindFile(filePath);
		if (section == null) { throw new FileNotFoundException($"{filePath} was not found"); }

		// The returned stream is left at its end, so callers must seek to 0 before reading it.
		var outputStream = new MemoryStream();
		this.WriteEntry(outputStream, section);
		return outputStream;
	}

	internal Stream ReadEntry(FileEntry section)
	{
		if (section == null) { throw new ArgumentNullException("File cannot be null"); }
		var outputStream = new MemoryStream();
		this.WriteEntry(outputStream, section);
		return outputStream;
	}

	internal void ReplaceEntry(FileEntry fileToReplace, Stream dataStream, String dataFileName = null)
	{
		if (fileToReplace == null) { throw new ArgumentNullException("fileToReplace cannot be null"); }

		// write file to disk because it can be a lot of data
		string tempFile = Path.GetTempFileName();
		// The temp file is read again when saving, so it has to stay on disk until Notify has run.
		using (var fs = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite))
		{
			// dataStream must be seekable; rewinding it means a stream just returned by ReadEntry
			// is copied whole.
			dataStream.Seek(0, SeekOrigin.Begin);
			dataStream.CopyTo(fs);
		}

		// replace data section
		var file = new CommentedFileEntry(fileToReplace, tempFile);
		// A null name keeps the replaced entry's base name.
		file.BaseName = dataFileName ?? fileToReplace.BaseName;
		container.RootFolder.ReplaceFileEntry(fileToReplace, file);
	}

	internal void ReplaceEntryFromFile(FileEntry fileToReplace, string tempFile)
	{
		// The file is referenced by path rather than copied now, so it has to exist until saving.
		var file = new CommentedFileEntry(fileToReplace, tempFile);
		container.RootFolder.ReplaceFileEntry(fileToReplace, file);
	}

	internal void ReplaceNamedEntry(String filePath, Stream dataStream)
	{
		if (string.IsNullOrEmpty(filePath)) { throw new ArgumentNullException("FileName could not be null/empty"); }
		FileEntry section = container.RootFolder.FindFile(filePath);
		if (section == null) { throw new FileNotFoundException($"File '{filePath}' not found"); }
		this.ReplaceEntry(section, dataStream, null);
	}

	internal void ReplaceNamedEntryFromFile(string filePath, string fileToReplace)
	{
		if (!File.Exists(fileToReplace)) { throw new FileNotFoundException($"File '{fileToReplace}' not found"); }
		FileEntry section = container.RootFolder.FindFile(filePath);
		if (section == null) { throw new FileNotFoundException($"File '{filePath}' not found"); }
		ReplaceEntryFromFile(section, fileToReplace);
	}

	/// <inheritdoc />
	internal override void Notify(String filePath, ScanMode? newFmVersion = null)
	{
		if (string.IsNullOrEmpty(filePath)) { throw new ArgumentNullException("filePath could not be null/empty"); }

		// is there any file edited?
		if (!container.RootFolder.GetAllFiles().Any(x => x is CommentedFileEntry))
		{
			// nothing to write when saving to the original path
			if (filePath.Equals(caption)) { return; }

			// With no edited entries the source is copied unchanged, and any requested version
			// change is ignored.
			if (string.IsNullOrEmpty(caption))
			{
				// file hasn't been read from disk, copy file from memory stream
				using (var fs = new FileStream(filePath, FileMode.Create))
				{
					memoryFile.Seek(0, SeekOrigin.Begin);
					memoryFile.CopyTo(fs);
				}
			}
			else { File.Copy(caption, filePath, true); } // copy file to new path
			return;
		}

		// should we change the version?
		if (newFmVersion != null && model.GetKind() != newFmVersion.Value)
		{
			// File header has (at least) one edited file and we are changing version,
			// we need to set all file chunks/sections as edited, so they will be
			// written again.
			foreach (var section in container.RootFolder.GetAllFiles().Where(x => !(x is CommentedFileEntry)))
			{
				// Routing each untouched entry through an edited copy makes CopyEntry re-encode it
				// for the new header instead of copying its stored bytes.
				var stream = this.ReadEntry(section);
				this.ReplaceEntry(section, stream, null);
			}
		}

		// Set only after the reads above, so those entries are decoded with the old kind.
		if (newFmVersion != null) { model.SetKind(newFmVersion.Value); }

		// write the resulting file to a temporary file first
		string tempFile = Path.GetTempFileName();
		// Writing to a temp file first lets filePath be the source file, which is still read
		// during the write.
		using (var outStream = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite))
		{
			// writes the file header
			headerReader.WriteHeader(model, outStream);

			// write remaining file sections
			var origStream = this.OpenSource(FileMode.Open, FileAccess.Read);
			try
			{
				// Entry offsets are updated to their new positions here, so the container written
				// next describes the new layout.
				entryWriter.ExtractFolderEntries(origStream, outStream, container.RootFolder);
			}
			finally
			{
				// A memory source is never disposed because it holds the only copy of the data.
				if (IsDiskFile()) { origStream.Dispose(); }
			}

			// write metadata section and the base file size
			int offset = (int)outStream.Position - 9;
			ArchiveStreamHelper.WriteContainer(outStream, container, model.GetHeaderFlag(), model.GetKind());
			// Must come after WriteContainer, since it seeks back to byte 9.
			ArchiveStreamHelper.WriteSizeHeader(outStream, offset);
		}

		// copy resulting file to original path
		File.Copy(tempFile, filePath, true);
		// The temp file is removed only after the copy has succeeded.
		File.Delete(tempFile);
	}

	// Reads file header and sections
	private void Load()
	{
		var file = OpenSource(FileMode.Open, FileAccess.Read);
		try
		{
			// The container is read from the same stream straight after the header and needs the
			// parsed header.
			model = headerReader.ReadHeader(file);
			container = ArchiveStreamHelper.ReadContainer(file, model);
			entryWriter = new EntryWriter(model);
		}
		finally
		{
			if (IsDiskFile()) { file.Dispose(); }
		}
	}

	// Writes specified data section to outputDirectory
	private string ExtractToDirectory(String outputDirectory, FileEntry section)
	{
		// Throws InvalidDataException when the entry name resolves outside outputDirectory, for
		// example through "..".
		string extractedFilePath = CombineWithinDirectory(outputDirectory, section.FullName);

		// creates output directory as needed
		Directory.CreateDirectory(outputDirectory);

		using (var outputStream = new FileStream(extractedFilePath, FileMode.Create, FileAccess.ReadWrite))
		{
			this.WriteEntry(outputStream, section);
		}
		return extractedFilePath;
	}

	private void WriteEntry(Stream dataStream, FileEntry section)
	{
		// writes raw data to stream
		var origStream = this.OpenSource(FileMode.Open, FileAccess.Read);
		try
		{
			entryWriter.ExtractEntry(origStream, dataStream, section);
		}
		finally
		{
			if (IsDiskFile()) { origStream.Dispose(); }
		}
	}

	// **Recursively** extracts all file sections to output directory,
	// preserving the assumed directory structure.
	private void ExtractFolder(string outputDirectory, DirectoryNode root)
	{
		foreach (var file in root.Files)
		{
			this.ExtractToDirectory(outputDirectory, file);
		}

		foreach (var directory in root.Directories)
		{
			// Folder names are checked the same way as file names.
			string dir = CombineWithinDirectory(outputDirectory, directory.Name);
			ExtractFolder(dir, directory);
		}
	}

	// combines an entry name with a directory, requiring the result to stay inside that directory
	private static string CombineWithinDirectory(string baseDirectory, string entryName)
	{
		// An empty base directory means the current directory.
		string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
		string fullPath = Path.GetFullPath(Path.Combine(basePath, entryName));
		// The trailing separator keeps a sibling such as "out2" from passing as inside "out".
		string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
		if (!fullPath.Equals(basePath, StringComparison.Ordinal) && !fullPath.StartsWith(prefix, StringComparison.Ordinal))
		{
			throw new InvalidDataException($"Entry '{entryName}' resolves outside of '{baseDirectory}'");
		}
		// Returns the plain combination, which stays relative when baseDirectory is relative.
		return Path.Combine(baseDirectory, entryName);
	}

	// opens a stream to file on disk, or returns the memory stream if there is one
	private Stream OpenSource(FileMode mode, FileAccess access)
	{
		if (memoryFile != null)
		{
			// All callers share one stream position, so every read starts by rewinding.
			memoryFile.Seek(0, SeekOrigin.Begin);
			return memoryFile;
		}
		else { return new FileStream(caption, mode, access); }
	}

	private bool IsDiskFile() => memoryFile == null;
}
