/// <summary>
/// Every offset stays 0 until ComputeCompactOffsets runs.
/// </summary>
internal sealed class CompactOffsets : ImageLayoutBase
{
    internal SizedValue<byte> CompactOffset01 = (SizedValue<byte>) 0;
    internal SizedValue<byte> CompactOffset02 = (SizedValue<byte>) 0;
    internal SizedValue<byte> CompactOffset03 = (SizedValue<byte>) 0;
    internal SizedValue<byte> CompactOffset04 = (SizedValue<byte>) 0;
    internal SizedValue<byte> CompactOffset05 = (SizedValue<byte>) 0;

    public CompactOffsets(bool is64Bit) : base(is64Bit)
    {
    }

    /// <summary>
    /// Assigned in ascending byte position, so 03 (4 on 64-bit, 8 on 32-bit) comes first. The last
    /// offset is 28 against 48.
    /// </summary>
    internal void ComputeCompactOffsets()
    {
        CompactOffset03 = (SizedValue<byte>) (IsPe64 ? 4 : 8);
        CompactOffset01 = (SizedValue<byte>) (IsPe64 ? 8 : 12);
        CompactOffset02 = (SizedValue<byte>) (IsPe64 ? 12 : 16);
        CompactOffset04 = (SizedValue<byte>) (IsPe64 ? 20 : 32);
        CompactOffset05 = (SizedValue<byte>) (IsPe64 ? 28 : 48);
    }
}

/// <summary>
/// Unlike the other layouts, these offsets are set in the constructor and can be read right after
/// construction.
/// </summary>
internal sealed class ConstantOffsets : ImageLayoutBase
{
    internal SizedValue<byte> ConstantOffset01 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ConstantOffset02 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ConstantOffset03 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ConstantOffset04 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ConstantOffset05 = (SizedValue<byte>) 0;
    internal SizedValue<byte> ConstantOffset06 = (SizedValue<byte>) 0;

    public ConstantOffsets(bool is64Bit) : base(is64Bit)
    {
        // This relies on IsPe64 being set by the base constructor, which runs before this body.
        // Offset 01 is 8 in both builds.
        ConstantOffset01 = (SizedValue<byte>) (IsPe64 ? 8 : 8);
        ConstantOffset02 = (SizedValue<byte>) (IsPe64 ? 12 : 16);
        ConstantOffset03 = (SizedValue<byte>) (IsPe64 ? 16 : 24);
        // 04, 05 and 06 are consecutive bytes in both builds: 20 to 22 on 64-bit and 28 to 30 on
        // 32-bit.
        ConstantOffset04 = (SizedValue<byte>) (IsPe64 ? 20 : 28);
        ConstantOffset05 = (SizedValue<byte>) (IsPe64 ? 21 : 29);
        ConstantOffset06 = (SizedValue<byte>) (IsPe64 ? 22 : 30);
    }
}
