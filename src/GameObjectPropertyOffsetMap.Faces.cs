/// <summary>
/// Field initializers are placeholders that match neither layout. Call ComputeOffsets before
/// reading any offset; TotalSize stays 0 until then.
/// </summary>
internal sealed class PrimaryOffsets : ImageLayoutBase
{
    internal int TotalSize;
    internal SizedValue<byte> BaseOffset = (SizedValue<byte>) 0;
    internal SizedValue<byte> SecondOffset = (SizedValue<byte>) 4;
    internal SizedValue<byte> ThirdOffset = (SizedValue<byte>) 8;
    internal SizedValue<byte> FourthOffset = (SizedValue<byte>) 16;
    internal SizedValue<byte> FifthOffset = (SizedValue<byte>) 20;
    internal SizedValue<byte> SixthOffset = (SizedValue<byte>) 32;

    public PrimaryOffsets(bool is64Bit) : base(is64Bit)
    {
    }

    /// <summary>
    /// Offsets for the 64-bit and 32-bit builds: 0/0, 4/8, 8/16, 20/28, 24/32, 36/44. The 32-bit
    /// structure is 12 bytes larger (56 against 44).
    /// </summary>
    internal void ComputeOffsets()
    {
        BaseOffset = (SizedValue<byte>) (IsPe64 ? 0 : 0);
        SecondOffset = (SizedValue<byte>) (IsPe64 ? 4 : 8);
        ThirdOffset = (SizedValue<byte>) (IsPe64 ? 8 : 16);
        FourthOffset = (SizedValue<byte>) (IsPe64 ? 20 : 28);
        FifthOffset = (SizedValue<byte>) (IsPe64 ? 24 : 32);
        SixthOffset = (SizedValue<byte>) (IsPe64 ? 36 : 44);
        TotalSize = IsPe64 ? 44 : 56;
    }
}

/// <summary>
/// Every offset stays 0 until ComputeExtendedOffsets runs.
/// </summary>
internal sealed class ExtendedOffsets : ImageLayoutBase
{
    internal SizedValue<byte> ExtendedOffset01 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset02 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset03 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset04 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset05 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset06 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset07 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset08 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset09 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset10 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset11 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset12 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset13 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset14 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset15 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ExtendedOffset16 = (SizedValue<byte>) 0;

    public ExtendedOffsets(bool is64Bit) : base(is64Bit)
    {
    }

    /// <summary>
    /// Assigned in ascending byte position, not field number, so 15 comes before 07 and 16 comes
    /// last.
    /// </summary>
    internal void ComputeExtendedOffsets()
    {
        ExtendedOffset01 = (SizedValue<byte>) (IsPe64 ? 16 : 28);
        ExtendedOffset02 = (SizedValue<byte>) (IsPe64 ? 28 : 48);
        ExtendedOffset03 = (SizedValue<byte>) (IsPe64 ? 32 : 56);
        ExtendedOffset04 = (SizedValue<byte>) (IsPe64 ? 36 : 60);
        ExtendedOffset05 = (SizedValue<byte>) (IsPe64 ? 36 : 72);
        ExtendedOffset06 = (SizedValue<byte>) (IsPe64 ? 44 : 80);
        ExtendedOffset15 = (SizedValue<byte>) (IsPe64 ? 56 : 96);
        ExtendedOffset07 = (SizedValue<byte>) (IsPe64 ? 68 : 112);
        ExtendedOffset08 = (SizedValue<byte>) (IsPe64 ? 92 : 160);
        // The gaps from 09 to 10 and from 10 to 11 (1 and 2 bytes) are the same in both builds:
        // 104, 105, 107 against 176, 177, 179.
        ExtendedOffset09 = (SizedValue<byte>) (IsPe64 ? 104 : 176);
        ExtendedOffset10 = (SizedValue<byte>) (IsPe64 ? 105 : 177);
        ExtendedOffset11 = (SizedValue<byte>) (IsPe64 ? 107 : 179);
        ExtendedOffset12 = (SizedValue<byte>) (IsPe64 ? 112 : 192);
        ExtendedOffset13 = (SizedValue<byte>) (IsPe64 ? 120 : 204);
        ExtendedOffset16 = (SizedValue<byte>) (IsPe64 ? 132 : 224);
    }
}
