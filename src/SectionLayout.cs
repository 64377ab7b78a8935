/// <summary>
/// ComputeSectionOffsets sets StartMarker to 16 either way and four offsets from IsPe64.
/// SectionOffsetB and SectionOffsetC are both 96 when IsPe64 is true, but differ, at 124 and 132,
/// when it is false.
/// </summary>
internal sealed class SectionLayout : ImageLayoutBase
{
    public SectionLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal int StartMarker;

    internal int SectionOffsetA;

    internal int SectionOffsetB;

    internal int SectionOffsetC;

    internal int SectionOffsetD;

    internal void ComputeSectionOffsets()
    {
        this.StartMarker = IsPe64 ? 16 : 16;
        this.SectionOffsetA = IsPe64 ? 88 : 116;
        this.SectionOffsetB = IsPe64 ? 96 : 124;
        this.SectionOffsetC = IsPe64 ? 96 : 132;
        this.SectionOffsetD = IsPe64 ? 168 : 200;
    }
}
