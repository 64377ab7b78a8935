/*
 * Enums choosing compress or decompress, the flush kind, and the compression strategy.
 */
namespace Ionic.Zlib;

public enum CompressionMode
{
    Compress,
    Decompress
}

public enum FlushType
{
    None,
    Partial,
    Sync,
    Full,
    Finish
}

public enum CompressionStrategy
{
    Default = 0,
    Filtered = 1,
    HuffmanOnly = 2,
}
