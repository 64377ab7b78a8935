/// <summary>
/// The readable names that callers use for fields of the player, stadium and team tables.
/// </summary>
internal sealed partial class NativeLayout
{
    internal ResultKind ControlTable { get => daz; set => daz = value; }

    internal ResultKind DataTable { get => dba; set => dba = value; }

    internal int RecordNext = 368;

    internal int RecordPrev = 370;
}

internal sealed partial class MethodBodyLayout
{
    internal ResultKind Body { get => djk; set => djk = value; }
}

internal sealed partial class TimingBlock
{
    internal ResultKind Subblock { get => dpe; set => dpe = value; }

    internal int BaseH = 156;
}
