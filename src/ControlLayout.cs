/// <summary>
/// Holds forty-eight int slots in three groups. ControlSlot11 to ControlSlot24 start at fixed
/// constants, ControlSlot01 to ControlSlot10 start at zero, and ControlSlot25 to ControlSlot48
/// start at -1. ComputeControlOffsets replaces most of them with values chosen by IsPe64.
/// ApplyControlDefaults runs that method and then changes ControlSlot25 alone.
/// </summary>
internal sealed class ControlLayout : ImageLayoutBase
{
    public ControlLayout(bool isPe64)
        : base(isPe64)
    {
    }

    /// <summary>
    /// ControlSlot11 and ControlSlot16 both start at 188; only ControlSlot11 is changed by
    /// ComputeControlOffsets.
    /// </summary>
    internal int ControlSlot11 = 188;

    internal int ControlSlot12 = 20;

    internal int ControlSlot13 = 40;

    internal int ControlSlot14 = 104;

    internal int ControlSlot15 = 180;

    internal int ControlSlot16 = 188;

    internal int ControlSlot17 = 212;

    internal int ControlSlot18 = 304;

    internal int ControlSlot19 = 306;

    internal int ControlSlot20 = 741;

    internal int ControlSlot21 = 746;

    internal int ControlSlot22 = 747;

    internal int ControlSlot23 = 749;

    internal int ControlSlot24 = 750;

    internal int ControlSlot01;

    internal int ControlSlot02;

    internal int ControlSlot03;

    internal int ControlSlot04;

    internal int ControlSlot05;

    internal int ControlSlot06;

    internal int ControlSlot07;

    internal int ControlSlot08;

    internal int ControlSlot09;

    internal int ControlSlot10;

    /// <summary>
    /// Each slot from here down starts at -1 and is either overwritten by ComputeControlOffsets or,
    /// for 39 to 42, left at -1.
    /// </summary>
    internal int ControlSlot25 = -1;

    internal int ControlSlot26 = -1;

    internal int ControlSlot27 = -1;

    internal int ControlSlot28 = -1;

    internal int ControlSlot29 = -1;

    internal int ControlSlot30 = -1;

    internal int ControlSlot31 = -1;

    internal int ControlSlot32 = -1;

    internal int ControlSlot33 = -1;

    internal int ControlSlot34 = -1;

    internal int ControlSlot35 = -1;

    internal int ControlSlot36 = -1;

    internal int ControlSlot37 = -1;

    internal int ControlSlot38 = -1;

    internal int ControlSlot39 = -1;

    internal int ControlSlot40 = -1;

    internal int ControlSlot41 = -1;

    internal int ControlSlot42 = -1;

    internal int ControlSlot43 = -1;

    internal int ControlSlot44 = -1;

    internal int ControlSlot45 = -1;

    internal int ControlSlot46 = -1;

    internal int ControlSlot47 = -1;

    internal int ControlSlot48 = -1;

    /// <summary>
    /// Slots it does not touch keep their starting values: ControlSlot13, 14 and 16 stay 40, 104
    /// and 188, and ControlSlot39 to 42 stay -1. ControlSlot47 and 48 are set back to -1 whatever
    /// their state. ControlSlot02, then ControlSlot10 down to ControlSlot03, take consecutive
    /// values: 1520 to 1528 with IsPe64 true, or 2256 to 2264 when it is false.
    /// </summary>
    internal void ComputeControlOffsets()
    {
        // Both branches give 20, which is also this slot's starting value.
        this.ControlSlot12 = IsPe64 ? 20 : 20;
        this.ControlSlot45 = IsPe64 ? 104 : 116;
        this.ControlSlot11 = IsPe64 ? 120 : 232;
        this.ControlSlot43 = IsPe64 ? 132 : 256;
        this.ControlSlot29 = IsPe64 ? 168 : 328;
        this.ControlSlot30 = IsPe64 ? 180 : 352;
        this.ControlSlot44 = IsPe64 ? 192 : 376;
        this.ControlSlot27 = IsPe64 ? 216 : 424;
        this.ControlSlot28 = IsPe64 ? 228 : 448;
        this.ControlSlot26 = IsPe64 ? 240 : 472;
        this.ControlSlot17 = IsPe64 ? 252 : 496;
        this.ControlSlot15 = IsPe64 ? 256 : 504;
        this.ControlSlot37 = IsPe64 ? 268 : 528;
        this.ControlSlot46 = IsPe64 ? 276 : 536;
        this.ControlSlot18 = IsPe64 ? 412 : 696;
        this.ControlSlot19 = IsPe64 ? 414 : 698;
        this.ControlSlot25 = IsPe64 ? 928 : 1216;
        this.ControlSlot01 = IsPe64 ? 1021 : 1377;
        this.ControlSlot31 = IsPe64 ? 1492 : 2228;
        this.ControlSlot32 = IsPe64 ? 1494 : 2230;
        this.ControlSlot33 = IsPe64 ? 1496 : 2232;
        this.ControlSlot35 = IsPe64 ? 1498 : 2234;
        this.ControlSlot20 = IsPe64 ? 1512 : 2248;
        this.ControlSlot21 = IsPe64 ? 1513 : 2249;
        this.ControlSlot22 = IsPe64 ? 1514 : 2250;
        this.ControlSlot23 = IsPe64 ? 1517 : 2253;
        this.ControlSlot38 = IsPe64 ? 1518 : 2254;
        this.ControlSlot24 = IsPe64 ? 1519 : 2255;
        this.ControlSlot02 = IsPe64 ? 1520 : 2256;
        this.ControlSlot10 = IsPe64 ? 1521 : 2257;
        this.ControlSlot09 = IsPe64 ? 1522 : 2258;
        this.ControlSlot08 = IsPe64 ? 1523 : 2259;
        this.ControlSlot07 = IsPe64 ? 1524 : 2260;
        this.ControlSlot06 = IsPe64 ? 1525 : 2261;
        this.ControlSlot05 = IsPe64 ? 1526 : 2262;
        this.ControlSlot04 = IsPe64 ? 1527 : 2263;
        this.ControlSlot03 = IsPe64 ? 1528 : 2264;
        this.ControlSlot34 = IsPe64 ? 1529 : 2265;
        this.ControlSlot36 = IsPe64 ? 1530 : 2266;
        this.ControlSlot47 = -1;
        this.ControlSlot48 = -1;
    }

    /// <summary>
    /// The order matters. ComputeControlOffsets must run first because it sets ControlSlot25 to 928
    /// or 1216. The next line then overwrites that with 0 when IsPe64 is true, or with 1208 when it
    /// is false. Calling ComputeControlOffsets again afterwards would undo this.
    /// </summary>
    internal void ApplyControlDefaults()
    {
        this.ComputeControlOffsets();
        this.ControlSlot25 = IsPe64 ? 0 : 1208;
    }
}
