using Ionic.Zlib;
using Serilog;
using System.Collections.Generic;
using System.IO;

// Adapter class that uses a proven library (DotNetZip)
// because .NET Core CompressionStream implementation doesn't handle most
// of our FM files (got error in FM2011).
internal static class ZlibStreamExtensions
{
	// Receives and encoded FM data and returns the decoded version
	internal static void CompressTo(Stream encodedInput, Stream decodedOutput)
	{
		// default settings
		using (Stream deflater = new ZlibStream(encodedInput, CompressionMode.Decompress, leaveOpen: true))
		{
			// leaveOpen keeps encodedInput usable by the caller after this stream is disposed.
			deflater.CopyTo(decodedOutput);
		}
	}

	// Receives a decoded FM data stream and returns the encoded version
	internal static int DecompressTo(this Stream decodedInput, Stream encodedOutput)
	{
		using (Stream compression =
			new ZlibStream(decodedInput, CompressionMode.Compress, CompressionLevel.Default))
		{
			compression.CopyTo(encodedOutput);
			// TotalOut is read before disposal and cast to int, so outputs of 2 GB or more
			// overflow.
			return (int)((ZlibStream)compression).TotalOut;
		}
	}
}
