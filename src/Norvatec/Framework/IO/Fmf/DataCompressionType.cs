namespace Norvatec.Framework.IO.Fmf;

/// <summary>
/// Determines the compression method used on the data, if any.
/// </summary>
public enum DataCompressionType
{
    None = 0,
    Zlib = 1,
    /// <summary>
    /// Explicit values with a gap: Zstd is 0x11 (17), not 2, so don't renumber.
    /// </summary>
    Zstd = 0x11,
}
