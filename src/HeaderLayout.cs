/// <summary>
/// ComputeOffsets sets BaseOffset to 0 either way, and sets FirstSize and SecondSize to 4 and 8, or
/// to 8 and 16 when IsPe64 is false.
/// </summary>
internal sealed class HeaderLayout : ImageLayoutBase
{
    public HeaderLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal int BaseOffset;

    internal int FirstSize;

    internal int SecondSize;

    internal void ComputeOffsets()
    {
        this.BaseOffset = IsPe64 ? 0 : 0;
        this.FirstSize = IsPe64 ? 4 : 8;
        this.SecondSize = IsPe64 ? 8 : 16;
    }
}
