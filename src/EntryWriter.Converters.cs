using System.Collections.Generic;

internal partial class EntryWriter
{
	/// <summary>
	/// Compressed packages go through zlib, plain ones are copied as stored.
	/// </summary>
	internal EntryWriter(ArchiveHeader header)
	{
		this.header = header;
		this.converters = new List<IStreamTransformer> { new FmfExtractor(), new FmfCopyExtractor() };
	}
}
