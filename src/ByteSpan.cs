/// <summary>
/// Pairs a start offset with a length; the int constructor truncates lengths to 16 bits.
/// </summary>
internal class ByteSpan {

    internal int Start;
    internal short Length;

    internal ByteSpan(int start, int length) {
        Start = start;
        Length = (short)length;
    }

    internal ByteSpan(int start, short length) {
        Start = start;
        Length = length;
    }

}
