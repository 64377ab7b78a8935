/// <summary>
/// ComputeTableOffsets sets TableBaseA to 0 either way and the next three offsets four apart: 4, 8
/// and 12 with IsPe64 true, or 8, 12 and 16 when it is false.
/// </summary>
internal sealed class TableLayout : ImageLayoutBase
{
    public TableLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal int TableBaseA;

    internal int TableOffsetB;

    internal int TableOffsetC;

    internal int TableOffsetD;

    internal void ComputeTableOffsets()
    {
        this.TableBaseA = IsPe64 ? 0 : 0;
        this.TableOffsetB = IsPe64 ? 4 : 8;
        this.TableOffsetC = IsPe64 ? 8 : 12;
        this.TableOffsetD = IsPe64 ? 12 : 16;
    }
}
