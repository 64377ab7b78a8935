/// <summary>
/// Eight byte-sized slots preset at construction to the consecutive values 28 through 35; nothing
/// in the class changes them, and the isPe64 flag passed to the base does not affect them.
/// </summary>
internal sealed class ByteSequenceLayout : ImageLayoutBase
{
    public ByteSequenceLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal SizedValue<byte> SequenceByteA = (SizedValue<byte>)28;

    internal SizedValue<byte> SequenceByteB = (SizedValue<byte>)29;

    internal SizedValue<byte> SequenceByteC = (SizedValue<byte>)30;

    internal SizedValue<byte> SequenceByteD = (SizedValue<byte>)31;

    internal SizedValue<byte> SequenceByteE = (SizedValue<byte>)32;

    internal SizedValue<byte> SequenceByteF = (SizedValue<byte>)33;

    internal SizedValue<byte> SequenceByteG = (SizedValue<byte>)34;

    internal SizedValue<byte> SequenceByteH = (SizedValue<byte>)35;
}
