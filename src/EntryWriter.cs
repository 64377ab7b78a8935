using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Serilog;

/// <summary>
/// Copies file entries, using the converter that supports the file header.
/// </summary>
internal partial class EntryWriter
{
	// List of converters
	private List<IStreamTransformer> converters;
	private ArchiveHeader header;

	// Converts data from inputStream to outputStream for the passed entry
	internal void ExtractEntry(Stream inputStream, Stream outputStream, FileEntry dataOptions)
	{
		// The first converter that accepts the header wins, so list order decides.
		var file = converters.FirstOrDefault(CanConvert);
		if (file == null) { throw new Exception($"There is no strategy available for this file type: {header.Signature}"); }
		file.Convert(inputStream, outputStream, dataOptions);
	}

	// Writes all sections of root to outputStream, updating their offsets
	internal void ExtractFolderEntries(Stream inputStream, Stream outputStream, DirectoryNode root)
	{
		// Sorts all sections by their offset in the original file
		var sections = root.GetAllFiles().OrderBy(x => x.Offset).ToList();
		// Entries are written in their original offset order, so untouched ones are read from the
		// source front to back.
		for (int i = 0; i < sections.Count; i++)
		{
			var file = sections[i];
			// The offset is updated only after copying, because CopyEntry seeks the input using
			// the old offset.
			int position = (int)outputStream.Position;
			CopyEntry(inputStream, outputStream, file);
			file.Offset = position;
		}
	}

	// Copies data of a specific entry, converting edited entries back
	private void CopyEntry(Stream inputStream, Stream outputStream, FileEntry dataOptions)
	{
		// is it an edited file on disk?
		CommentedFileEntry editedFile = dataOptions as CommentedFileEntry;
		if (editedFile is null)
		{
			// An untouched entry is copied as stored: CompressedSize bytes from its old offset.
			inputStream.Seek(dataOptions.Offset, SeekOrigin.Begin);
		}
		else
		{
			var file = converters.FirstOrDefault(CanConvertBack);
			if (file is null) { throw new Exception($"There is no strategy available for this file type: {header.Signature}"); }

			// Comment holds the path of the edited data on disk.
			using (var fs = new FileStream(editedFile.Comment, FileMode.Open, FileAccess.Read))
				file.ConvertBack(fs, outputStream, dataOptions);

			return;
		}

		StreamWriteExtensions.CopyBytesTo(inputStream, outputStream, dataOptions.CompressedSize);
	}

	// Checks if file type is supported
	private bool CanConvert(IStreamTransformer x) => x.CanHandle(header);
	private bool CanConvertBack(IStreamTransformer x) => x.CanHandle(header);
}
