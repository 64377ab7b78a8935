using System;

internal static partial class ByteOrder
{
    /// <summary>
    /// "01000000" gives 01 00 00 00; reverse gives the bytes last first.
    /// </summary>
    internal static byte[] HexToBytes(string hex, bool reverse)
    {
        byte[] bytes = Convert.FromHexString(hex);
        if (reverse)
            Array.Reverse(bytes);
        return bytes;
    }
}
