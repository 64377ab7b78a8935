/// <summary>
/// Holds five integer offsets that stay zero until ComputeOffsets runs, which picks the first value
/// of each pair when IsPe64 is true.
/// </summary>
internal sealed class LayoutOffsets : ImageLayoutBase
{
    internal int Offset0;
    internal int Offset1;
    internal int Offset2;
    internal int Offset3;
    internal int Offset4;

    public LayoutOffsets(bool isPe64) : base(isPe64)
    {
    }

    internal void ComputeOffsets()
    {
        Offset0 = 0;
        Offset1 = IsPe64 ? 8 : 16;
        Offset2 = IsPe64 ? 4 : 8;
        Offset3 = IsPe64 ? 12 : 24;
        Offset4 = IsPe64 ? 16 : 28;
    }
}
