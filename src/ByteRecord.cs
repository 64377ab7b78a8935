/// <summary>
/// A plain record of eleven byte fields and one int, all left at their default zero; nothing in the
/// class computes them, so callers fill them in.
/// </summary>
internal sealed class ByteRecord : ImageLayoutBase
{
    public ByteRecord(bool isPe64)
        : base(isPe64)
    {
    }

    internal byte RecordByteA;

    internal byte RecordByteB;

    internal byte RecordByteC;

    internal byte RecordByteD;

    internal byte RecordByteE;

    internal byte RecordByteF;

    internal byte RecordByteG;

    internal byte RecordByteH;

    internal byte RecordByteI;

    internal byte RecordByteJ;

    internal byte RecordByteK;

    internal int RecordValue;
}
