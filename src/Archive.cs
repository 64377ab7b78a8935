/*
 * Reads and writes several small binary layouts and keeps a tree of file entries. Archive loads an
 * ExtendedHeader through ExtendedHeaderReader, then an Int32 count and that many Int32 indices. It
 * tracks edits with a dirty flag, and Notify uses that flag to choose between copying the source
 * file and writing a fresh image through a temp file. The HeaderReader classes all read a common
 * 9-byte prefix from offset 0 and then their own fields. ArchiveReader handles a separate layout
 * marked "moa.", and the FMF extractors move one entry's bytes between streams, each taking only
 * headers its CanHandle accepts. DirectoryNode and FileEntry form a tree searched depth-first by
 * case-insensitive full name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Holds the 9-byte prefix shared by every header layout: two version bytes, a 3-character
/// signature, and the Int16 HeaderSize and ExtraSize; subclasses decide how HeaderSize maps to a
/// ScanMode.
/// </summary>
internal abstract class FileHeader
{
    private byte majorVersion;
    private byte minorVersion;
    private string signature;
    private short headerSize;
    private short extraSize;

    internal byte MajorVersion { get { return this.majorVersion; } set { this.majorVersion = value; } }
    internal byte MinorVersion { get { return this.minorVersion; } set { this.minorVersion = value; } }
    internal string Signature { get { return this.signature; } set { this.signature = value; } }
    internal short HeaderSize { get { return this.headerSize; } set { this.headerSize = value; } }

    internal short ExtraSize { get { return this.extraSize; } set { this.extraSize = value; } }
    internal abstract void SetKind(ScanMode mode);
    internal abstract ScanMode GetKind();
}

/// <summary>
/// One folder of a tree; each lookup, replacement and removal walks the whole subtree recursively,
/// so a call on the root covers every entry beneath it.
/// </summary>
internal class DirectoryNode
{
    private string name;
    private List<FileEntry> files;
    private List<DirectoryNode> directories;
    /// <summary>
    /// Stored only; none of the methods here set or read it.
    /// </summary>
    private int depth;
    internal string Name { get { return this.name; } set { this.name = value; } } // Name
    internal List<FileEntry> Files { get { return this.files; } set { this.files = value; } } // Files
    internal List<DirectoryNode> Directories { get { return this.directories; } set { this.directories = value; } } // Folders
    internal int Depth { get { return this.depth; } set { this.depth = value; } }

    internal DirectoryNode()
    {
        this.Files = new List<FileEntry>();
        this.Directories = new List<DirectoryNode>();
    }

    /// <summary>
    /// Depth-first search that checks this node's own files before any subdirectory and returns the
    /// first hit, so if two entries share a full name in different folders, the shallower or
    /// earlier one wins; returns null when nothing matches.
    /// </summary>
    internal FileEntry FindFile(string fullName) // Find file
    {
        foreach (var file in this.Files)
            if (file.FullName.Equals(fullName, StringComparison.InvariantCultureIgnoreCase))
                return file;

        foreach (var directory in this.Directories)
        {
            var found = directory.FindFile(fullName);
            if (found != null) return found;
        }

        return null;
    }

    internal FileEntry GetFile(string fullName) => this.FindFile(fullName);

    /// <summary>
    /// Removes the given object from this node and from every descendant, matching by List.Remove's
    /// equality; FileEntry does not override Equals, so this compares references, and an entry with
    /// the same name but a different object stays.
    /// </summary>
    internal void RemoveFile(FileEntry file) // Remove file
    {
        if (this.Files.Contains(file))
            this.Files.Remove(file);

        foreach (var directory in this.Directories)
            directory.RemoveFile(file);
    }

    /// <summary>
    /// Builds a new list each call in pre-order: this node's files first, then each subdirectory's
    /// files in order, so callers can change the result without touching the tree.
    /// </summary>
    internal IEnumerable<FileEntry> GetAllFiles() // Files (recursive)
    {
        List<FileEntry> result = this.Files.ToList();

        foreach (var directory in this.Directories)
        {
            IEnumerable<FileEntry> childFiles = directory.GetAllFiles();
            if (childFiles != null && childFiles.Any())
                result.AddRange(childFiles);
        }

        return result;
    }

    /// <summary>
    /// Swaps the first entry whose FullName matches, in the same depth-first order as FindFile, and
    /// returns replacement, or null if no entry matched and nothing was changed.
    /// </summary>
    internal FileEntry ReplaceFileByName(string fullName, FileEntry replacement) // Change file object
    {
        for (int i = 0; i < this.Files.Count; i++)
        {
            if (this.Files[i].FullName.Equals(fullName, StringComparison.InvariantCultureIgnoreCase))
            {
                this.Files[i] = replacement;
                return replacement;
            }
        }

        foreach (var directory in this.Directories)
        {
            var replaced = directory.ReplaceFileByName(fullName, replacement);
            if (replaced != null) return replaced;
        }

        return null;
    }

    /// <summary>
    /// Matches on original's FullName rather than on the object itself, so a different entry object
    /// with the same name, in any case, is the one replaced.
    /// </summary>
    internal FileEntry ReplaceFileEntry(FileEntry original, FileEntry replacement) // Change file object
    {
        for (int i = 0; i < this.Files.Count; i++)
        {
            if (this.Files[i].FullName.Equals(original.FullName, StringComparison.InvariantCultureIgnoreCase))
            {
                this.Files[i] = replacement;
                return replacement;
            }
        }

        foreach (var directory in this.Directories)
        {
            var replaced = directory.ReplaceFileEntry(original, replacement);
            if (replaced != null) return replaced;
        }

        return null;
    }

    public override string ToString()
    {
        return String.Format("{0} | Number Of Files: {1} | Number Of Directories: {2}", Name, Files.Count, Directories.Count);
    }
}

/// <summary>
/// One archived file: where its stored bytes start (Offset), how large it is stored and unpacked,
/// and optionally its bytes in memory.
/// </summary>
internal class FileEntry
{
    private string baseName;
    private string extension;
    private int offset;
    private int originalSize;
    private int compressedSize;
    private byte[] data;
    private int entryIndex;

    internal string BaseName { get { return this.baseName; } set { this.baseName = value; } }
    internal string Extension { get { return this.extension; } set { this.extension = value; } } // Extension
    internal int Offset { get { return this.offset; } set { this.offset = value; } } // Offset
    internal int OriginalSize { get { return this.originalSize; } set { this.originalSize = value; } } // OriginalSize
    internal int CompressedSize { get { return this.compressedSize; } set { this.compressedSize = value; } } // CompressedSize
    internal byte[] Data { get { return this.data; } set { this.data = value; } }

    /// <summary>
    /// Plain concatenation, e.g. BaseName "data" and Extension ".bin" give "data.bin";
    /// String.Format prints a null part as empty.
    /// </summary>
    internal string FullName { get { return String.Format("{0}{1}", BaseName, Extension); } }

    internal int EntryIndex { get { return this.entryIndex; } set { this.entryIndex = value; } }


    public override string ToString()
    {
        // Offset is shown in hexadecimal, e.g. 255 prints as "FF", while both sizes stay decimal.
        return String.Format("{0}{1} | Offset {2} | OriginalFileSize {3} bytes | CompressedFileSize {4} bytes", BaseName, Extension, Offset.ToString("X"), OriginalSize, CompressedSize);
    }
}

internal class CommentedFileEntry : FileEntry
{
    private string comment;
    internal string Comment { get { return this.comment; } set { this.comment = value; } }

    internal CommentedFileEntry() { }

    /// <summary>
    /// An edited copy of original whose new contents wait in the file at path (kept in Comment).
    /// </summary>
    internal CommentedFileEntry(FileEntry original, string path)
    {
        // Data is not copied, so the new entry's Data stays null and its contents are found only
        // through the path kept in Comment.
        this.BaseName = original.BaseName;
        this.Extension = original.Extension;
        this.Offset = original.Offset;
        this.OriginalSize = original.OriginalSize;
        this.CompressedSize = original.CompressedSize;
        this.EntryIndex = original.EntryIndex;
        this.Comment = path;
    }
}

internal class PlainExtractor : IStreamTransformer
{
    public PlainExtractor() { }
}

internal class FmfExtractor : IStreamTransformer
{
    /// <summary>
    /// Accepts only uncompressed headers whose signature is "fmf" in any letter case.
    /// </summary>
    public bool CanHandle(ArchiveHeader header)
    {
        if (!header.IsCompressed && header.Signature.Equals("fmf", StringComparison.InvariantCultureIgnoreCase))
            return true;
        else
            return false;
    }

    /// <summary>
    /// Copies exactly CompressedSize bytes starting at the entry's absolute Offset; with no
    /// compression, that is the entry's stored length.
    /// </summary>
    public void Convert(System.IO.Stream source, System.IO.Stream target, FileEntry entry)
    {
        source.Seek(entry.Offset, System.IO.SeekOrigin.Begin);

        StreamWriteExtensions.CopyBytesTo(source, target, entry.CompressedSize);
    }
}

internal class FmfCopyExtractor : IStreamTransformer
{
    public bool CanHandle(ArchiveHeader header)
    {
        if (header.IsCompressed && header.Signature.Equals("fmf", StringComparison.InvariantCultureIgnoreCase))
            return true;
        else
            return false;
    }

    public void Convert(System.IO.Stream source, System.IO.Stream target, FileEntry entry)
    {
        // Seeks to the entry's absolute offset and hands the stream from there to the zlib helper,
        // with no byte count taken from the entry.
        source.Seek(entry.Offset, System.IO.SeekOrigin.Begin);

        ZlibStreamExtensions.CompressTo(source, target);
    }

    /// <summary>
    /// Compresses the whole of source into target and sets the entry's sizes to match.
    /// </summary>
    public void ConvertBack(System.IO.Stream source, System.IO.Stream target, FileEntry entry)
    {
        // Uses the full Length of source, whatever its current Position, cast to int.
        entry.OriginalSize = (int)source.Length;
        entry.CompressedSize = ZlibStreamExtensions.DecompressTo(source, target);
    }
}

/// <summary>
/// An index file: the model field holds the ExtendedHeader, caption holds the path it came from or
/// will be saved to, and isDirty records whether the in-memory state differs from that file.
/// </summary>
internal class Archive : ReportBase<ExtendedHeader>
{
    private ExtendedHeaderReader headerReader;
    private List<int> indices;
    private bool isDirty;

    private Archive() { this.headerReader = new ExtendedHeaderReader(); this.indices = new List<int>(); }
    private Archive(string filePath) : this() { this.caption = filePath; }

    /// <summary>
    /// The file is opened read-only and closed as soon as Load returns; the path is kept so that
    /// Notify can copy it unchanged later.
    /// </summary>
    internal static Archive Open(string filePath)
    {
        var archive = new Archive(filePath);

        using (var source = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            archive.Load(source);

        return archive;
    }

    /// <summary>
    /// No path is kept, so Notify can never take the copy shortcut and always writes the image
    /// itself; reading starts at offset 0 because the header reader seeks there.
    /// </summary>
    internal static Archive Open(System.IO.Stream source)
    {
        var archive = new Archive();
        archive.Load(source);
        return archive;
    }

    /// <summary>
    /// Reads what WriteTo writes: the header, an Int32 count and that many Int32 indices.
    /// </summary>
    private void Load(System.IO.Stream source)
    {
        // Values are added as read, without the duplicate check of AddIndex, so repeated values in
        // the file are kept; a count of zero or less reads no indices.
        this.model = this.headerReader.Read(source);

        int count = StreamReadExtensions.ReadInt32(source);
        for (int i = 0; i < count; i++)
            this.indices.Add(StreamReadExtensions.ReadInt32(source));
    }

    /// <summary>
    /// Adding a value already present does nothing and leaves the dirty flag as it was, so the list
    /// stays free of duplicates.
    /// </summary>
    internal void AddIndex(int index)
    {
        if (!this.indices.Contains(index))
        {
            this.indices.Add(index);
            this.isDirty = true;
        }
    }

    internal void RemoveIndex(int index)
    {
        if (this.indices.Contains(index))
        {
            this.indices.Remove(index);
            this.isDirty = true;
        }
    }

    /// <summary>
    /// Returns a copy, so callers cannot change the indices without going through AddIndex or
    /// RemoveIndex.
    /// </summary>
    internal List<int> GetIndices()
    {
        return this.indices.ToList();
    }

    /// <summary>
    /// Both setters mark the archive dirty so that the next Notify writes the change instead of
    /// copying the old file.
    /// </summary>
    internal string Title { get { return this.model.Title; } set { this.model.Title = value; this.isDirty = true; } }
    internal int Version { get { return this.model.Version; } set { this.model.Version = value; this.isDirty = true; } }

    /// <summary>
    /// The returned stream's position is left after the last byte written.
    /// </summary>
    internal System.IO.Stream ToStream(ScanMode? mode = null)
    {
        var stream = new System.IO.MemoryStream();

        this.WriteTo(stream, mode);

        return stream;
    }

    internal override void Notify(string filePath, ScanMode? mode = null)
    {
        if (String.IsNullOrEmpty(filePath))
            throw new ArgumentNullException("filePath could not be null/empty");

        // Shortcut when nothing changed and the source file still exists: saving to the same path
        // does nothing, and saving elsewhere is a plain file copy, so a mode passed here is not
        // applied in that case.
        if (!this.isDirty && System.IO.File.Exists(this.caption))
        {
            if (filePath.Equals(this.caption))
                return;

            System.IO.File.Copy(this.caption, filePath, true);

            return;
        }

        // The image is written to a temp file first and copied over the target only once it is
        // complete, so the target is never left half-written; the temp file is deleted afterwards.
        var tempFile = System.IO.Path.GetTempFileName();

        using (var target = new System.IO.FileStream(tempFile, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
            this.WriteTo(target, mode);

        System.IO.File.Copy(tempFile, filePath, true);

        System.IO.File.Delete(tempFile);
    }

    internal ScanMode Kind
    {
        get
        {
            return this.model.GetKind();
        }
    }

    /// <summary>
    /// Standard gets header size 302; every other mode gets 558, matching the sizes SetKind writes.
    /// </summary>
    internal static Archive Create(string filePath, ScanMode mode)
    {
        if (mode == ScanMode.Standard)
            return Create(filePath, 302);
        else
            return Create(filePath, 558);
    }


    private static Archive Create(string filePath, short headerSize)
    {
        var archive = new Archive(filePath) { model = new ExtendedHeader() };

        archive.model.HeaderSize = headerSize;
        archive.model.ExtraSize = 0;

        archive.model.Signature = "fls";
        archive.model.Version = 0;
        archive.model.Title = "";
        archive.model.MajorVersion = 2;
        archive.model.MinorVersion = 1;
        archive.model.Flags = 1;

        // Set so that the first Notify writes the new header instead of looking for an existing
        // file to copy.
        archive.isDirty = true;

        return archive;
    }

    private void WriteTo(System.IO.Stream target, ScanMode? mode = null)
    {
        // Applying the mode changes the model itself, so it persists, and Kind reports it after
        // this call.
        if (mode.HasValue)
            this.model.SetKind(mode.Value);

        this.headerReader.Write(this.model, target);

        StreamWriteExtensions.WriteInt32(target, this.indices.Count);

        foreach (var index in this.indices)
            StreamWriteExtensions.WriteInt32(target, index);

        // A trailing zero byte that Load does not read back.
        target.WriteByte(0);
    }
}

internal class ExtendedHeader : FileHeader
{
    private byte flags;
    private int version;
    private string title;
    internal byte Flags { get { return this.flags; } set { this.flags = value; } }
    internal int Version { get { return this.version; } set { this.version = value; } }
    internal string Title { get { return this.title; } set { this.title = value; } }

    /// <summary>
    /// Only Standard and Extended change HeaderSize; any other ScanMode leaves it as it is.
    /// </summary>
    internal override void SetKind(ScanMode mode)
    {
        switch (mode)
        {
            case ScanMode.Standard:
                this.HeaderSize = 302; break;
            case ScanMode.Extended:
                this.HeaderSize = 558; break;
        }
    }

    internal override ScanMode GetKind()
    {
        // Any size from 558 up counts as Extended and anything below as Standard, e.g. 302 gives
        // Standard and 600 gives Extended.
        return this.HeaderSize >= 558 ? ScanMode.Extended : ScanMode.Standard;
    }
}

internal class ArchiveReader
{
    /// <summary>
    /// Unreferenced by the methods in this class; Write takes its type handler as a parameter
    /// instead.
    /// </summary>
    private const string ShortlistHandlerKey = "PLAYER_SHORTLIST_TYPE_HANDLER";

    internal ShortlistFile ReadHeader(System.IO.Stream source)
    {
        var startPosition = source.Position;

        // Positions are absolute: the 4-character mark is read from offset 2, and the exact,
        // case-sensitive text "moa." is required.
        var signaturePosition = source.Seek(2, System.IO.SeekOrigin.Begin);
        var signature = StreamReadExtensions.ReadAsciiString(source, 4);

        if (!signature.Equals("moa."))
            throw new System.FormatException("Invalid file type");

        // Skips the type handler region that Write pads out to offset 42, so the handler's value
        // is never read back.
        source.Seek(42, System.IO.SeekOrigin.Begin);

        int nameLength = StreamReadExtensions.ReadInt32(source);
        String name = StreamReadExtensions.ReadAsciiString(source, nameLength);

        int descriptionLength = StreamReadExtensions.ReadInt32(source);
        String description = StreamReadExtensions.ReadAsciiString(source, descriptionLength);

        // This seek is relative: it skips the 22 zero bytes that Write puts between the
        // description and the handler.
        source.Seek(22, System.IO.SeekOrigin.Current);

        int handlerLength = StreamReadExtensions.ReadInt32(source);
        String handler = StreamReadExtensions.ReadAsciiString(source, handlerLength);

        long length = StreamReadExtensions.ReadInt64(source);

        // The stream is left just after the Int64 length and is not moved back to where it
        // started.
        return new ShortlistFile
        {
            Handler = handler,
            Description = description,
            Length = length,
            Name = name
        };
    }

    /// <summary>
    /// Writes what ReadHeader reads, from offset 0: two zero bytes, "moa.", the type handler
    /// (Int32-length-prefixed ASCII, at most 32 characters) padded with zeros to offset 42, the
    /// name, the description, 22 zero bytes, the file's handler and its Int64 length.
    /// </summary>
    internal void Write(ShortlistFile file, System.IO.Stream target, string typeHandler)
    {
        // The limit keeps the padding below non-negative: 2 + 4 bytes of mark, 4 bytes of length
        // and at most 32 characters end at offset 42 or earlier.
        if (typeHandler.Length > 32)
            throw new ArgumentException("Type handler too long", nameof(typeHandler));

        target.Seek(0, System.IO.SeekOrigin.Begin);
        target.Write(new byte[2], 0, 2);
        StreamWriteExtensions.WriteAsciiString(target, "moa.");
        StreamWriteExtensions.WriteInt32(target, typeHandler.Length);
        StreamWriteExtensions.WriteAsciiString(target, typeHandler);
        // Pads with zeros to offset 42; e.g. a 10-character handler ends at offset 20, so 22 zero
        // bytes are written.
        target.Write(new byte[42 - target.Position], 0, (int)(42 - target.Position));

        WriteAscii(target, file.Name);
        WriteAscii(target, file.Description);
        target.Write(new byte[22], 0, 22);
        WriteAscii(target, file.Handler);
        StreamWriteExtensions.WriteInt64(target, file.Length);
    }

    private static void WriteAscii(System.IO.Stream target, string value)
    {
        // A null value is written as length 0 with no characters.
        value = value ?? string.Empty;
        StreamWriteExtensions.WriteInt32(target, value.Length);
        StreamWriteExtensions.WriteAsciiString(target, value);
    }
}

internal class HeaderReader<T0>
    where T0 : FileHeader, new()
{
    /// <summary>
    /// Always reads from offset 0, wherever the stream was; at end of stream ReadByte returns -1,
    /// which the byte cast turns into 255.
    /// </summary>
    internal virtual T0 Read(System.IO.Stream source)
    {
        var position = source.Position;

        var header = new T0();

        source.Seek(0, System.IO.SeekOrigin.Begin);
        header.MajorVersion = (byte)source.ReadByte();
        header.MinorVersion = (byte)source.ReadByte();
        {
            var str = StreamReadExtensions.ReadAsciiString(source, 3);
            header.Signature = str;
        }
        header.HeaderSize = StreamReadExtensions.ReadInt16(source);
        header.ExtraSize = StreamReadExtensions.ReadInt16(source);

        return header;
    }

    /// <summary>
    /// Writes the 9 bytes that Read reads, at the target's position.
    /// </summary>
    internal virtual void Write(T0 header, System.IO.Stream target)
    {
        target.WriteByte(header.MajorVersion);
        target.WriteByte(header.MinorVersion);
        // Forces exactly three characters to match Read: "ab" becomes "ab ", "abcd" becomes "abc",
        // and null becomes three spaces.
        StreamWriteExtensions.WriteAsciiString(target, (header.Signature ?? string.Empty).PadRight(3).Substring(0, 3));
        StreamWriteExtensions.WriteInt16(target, header.HeaderSize);
        StreamWriteExtensions.WriteInt16(target, header.ExtraSize);
    }
}

internal class StandardHeaderReader : HeaderReader<ArchiveHeader>
{
    public StandardHeaderReader() { }

    /// <summary>
    /// After the 9 common bytes: the Int32 DataOffset (the container lies at 9 + DataOffset), the
    /// compressed flag, and ExtraSize bytes of checksum. The entries follow.
    /// </summary>
    internal ArchiveHeader ReadHeader(System.IO.Stream source)
    {
        var header = this.Read(source);
        header.DataOffset = StreamReadExtensions.ReadInt32(source);
        header.IsCompressed = StreamReadExtensions.ReadBool(source);
        // ExtraSize comes from the common prefix just read, so the checksum length is whatever
        // that Int16 says.
        header.Checksum = StreamReadExtensions.ReadBytes(source, header.ExtraSize);
        return header;
    }

    /// <summary>
    /// Writes what ReadHeader reads; ExtraSize is set from the checksum's length. The DataOffset
    /// written here is set again by ArchiveStreamHelper.WriteSizeHeader once the entries are out.
    /// </summary>
    internal void WriteHeader(ArchiveHeader header, System.IO.Stream target)
    {
        // ExtraSize is taken from the checksum before the common prefix is written, so Read will
        // later consume exactly that many checksum bytes; a null checksum gives ExtraSize 0.
        header.Checksum = header.Checksum ?? new byte[0];
        header.ExtraSize = (short)header.Checksum.Length;
        this.Write(header, target);
        StreamWriteExtensions.WriteInt32(target, header.DataOffset);
        StreamWriteExtensions.WriteBool(target, header.IsCompressed);
        target.Write(header.Checksum, 0, header.Checksum.Length);
    }
}

internal class ExtendedHeaderReader : HeaderReader<ExtendedHeader>
{
    public ExtendedHeaderReader() { }

    /// <summary>
    /// After the 9 common bytes: the flags byte, the Int32 version and the title, stored as
    /// GetLegacyHeaderFlag says.
    /// </summary>
    internal override ExtendedHeader Read(System.IO.Stream source)
    {
        // The base read seeks to offset 0 and leaves the stream just after the 9 common bytes,
        // where the flags byte starts.
        var header = base.Read(source);
        header.Flags = (byte)source.ReadByte();
        header.Version = StreamReadExtensions.ReadInt32(source);
        // The flag is computed from the header fields already read, which is why the title is read
        // last.
        header.Title = StreamReadExtensions.ReadStringByMode(source, header.GetLegacyHeaderFlag());
        return header;
    }

    internal override void Write(ExtendedHeader header, System.IO.Stream target)
    {
        base.Write(header, target);
        target.WriteByte(header.Flags);
        StreamWriteExtensions.WriteInt32(target, header.Version);
        // A null title is written as an empty one.
        StreamWriteExtensions.WriteStringByMode(target, header.Title ?? string.Empty, header.GetLegacyHeaderFlag());
    }
}

internal static class ArchiveConstants
{
    internal const int FirstSectionSize = 18;
    internal const int SecondSectionSize = 26;

    /// <summary>
    /// readonly fixes only the array reference; its elements can still be changed by any code that
    /// reaches it.
    /// </summary>
    internal static readonly byte[] SeedBytes = new byte[] { 0x00, 0x6F, 0xEF, 0x49, 0xFD, 0xFF, 0xFF, 0xFF,
          0x00, 0x6F, 0xEF, 0x49, 0xFD, 0xFF, 0xFF, 0xFF };

    internal static class BlockSizes
    {
        /// <summary>
        /// These are public only within ArchiveConstants, which is internal, so they remain visible
        /// only inside the assembly.
        /// </summary>
        public const int BlockWidth = 0x09;
        public const int BlockHeight = 0x09;
    }

    internal static class Thresholds
    {
        internal const int ThresholdLow = 1326;
        internal const int ThresholdMid = 1582;
        internal const int ThresholdHigh = 1838;
    }
}
