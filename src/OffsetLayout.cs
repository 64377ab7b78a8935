/// <summary>
/// ComputeOffsets fills four int offsets from IsPe64. They are not in ascending order: OffsetSlotB
/// (32 or 56) comes below OffsetSlotA (36 or 64).
/// </summary>
internal sealed class OffsetLayout : ImageLayoutBase
{
    public OffsetLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal int OffsetSlotA;

    internal int OffsetSlotB;

    internal int OffsetSlotC;

    internal int OffsetSlotD;

    internal void ComputeOffsets()
    {
        this.OffsetSlotA = IsPe64 ? 36 : 64;
        this.OffsetSlotB = IsPe64 ? 32 : 56;
        this.OffsetSlotC = IsPe64 ? 40 : 72;
        this.OffsetSlotD = IsPe64 ? 16 : 24;
    }
}
