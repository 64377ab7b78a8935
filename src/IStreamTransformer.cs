using System.IO;

/// <summary>
/// Turns an archive entry's stored bytes into its contents (Convert) and contents back into
/// stored bytes (ConvertBack); EntryWriter takes the first one whose CanHandle accepts the header.
/// The members given here are the plain form, where stored bytes and contents are the same.
/// </summary>
internal interface IStreamTransformer
{
    bool CanHandle(ArchiveHeader header) => !header.IsCompressed;

    void Convert(Stream source, Stream target, FileEntry entry)
    {
        source.Seek(entry.Offset, SeekOrigin.Begin);
        StreamWriteExtensions.CopyBytesTo(source, target, entry.CompressedSize);
    }

    /// <summary>
    /// Writes the whole of source at target's position and sets the entry's sizes to match.
    /// </summary>
    void ConvertBack(Stream source, Stream target, FileEntry entry)
    {
        long start = target.Position;
        source.CopyTo(target);
        entry.OriginalSize = entry.CompressedSize = (int)(target.Position - start);
    }
}
