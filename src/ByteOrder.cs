internal static partial class ByteOrder
{
    /// <summary>
    /// Swaps the two bytes, so 0x1234 becomes 0x3412.
    /// </summary>
    internal static ushort SwapBytes16(this ushort value)
    {
        return (ushort)(((value & 0xFF) << 8) | ((value & 0xFF00) >> 8));
    }

    /// <summary>
    /// Reverses the four bytes, so 0x12345678 becomes 0x78563412. Applying it twice restores the
    /// value.
    /// </summary>
    internal static uint SwapBytes32(this uint value)
    {
        return ((value & 0x000000FFu) << 24)
            | ((value & 0x0000FF00u) << 8)
            | ((value & 0x00FF0000u) >> 8)
            | ((value & 0xFF000000u) >> 24);
    }

    /// <summary>
    /// Mirrors all eight bytes, so 0x0102030405060708 becomes 0x0807060504030201.
    /// </summary>
    internal static ulong SwapBytes64(this ulong value)
    {
        return ((value & 0x00000000000000FFul) << 56)
            | ((value & 0x000000000000FF00ul) << 40)
            | ((value & 0x0000000000FF0000ul) << 24)
            | ((value & 0x00000000FF000000ul) << 8)
            | ((value & 0x000000FF00000000ul) >> 8)
            | ((value & 0x0000FF0000000000ul) >> 24)
            | ((value & 0x00FF000000000000ul) >> 40)
            | ((value & 0xFF00000000000000ul) >> 56);
    }
}
