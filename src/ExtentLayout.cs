/// <summary>
/// Two int extents, zero until ComputeExtentOffsets sets them to 148 and 440, or to 240 and 560
/// when IsPe64 is false.
/// </summary>
internal sealed class ExtentLayout : ImageLayoutBase
{
    public ExtentLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal int ExtentA;

    internal int ExtentB;

    internal void ComputeExtentOffsets()
    {
        this.ExtentA = IsPe64 ? 148 : 240;
        this.ExtentB = IsPe64 ? 440 : 560;
    }
}
