/// <summary>
/// Holds nine byte-sized offsets whose initial values apply until ComputeThresholds overwrites
/// them. When IsPe64 is true it picks the smaller value of each pair: each value without it is 4
/// larger for Offset0 to Offset2 and 8 larger for the rest, for example Offset5 is 48 or 56. Before
/// that call, Offset0 to Offset2 all start at 20.
/// </summary>
internal sealed class ThresholdOffsets : ImageLayoutBase
{
    internal SizedValue<byte> Offset0 = (SizedValue<byte>)20;
    internal SizedValue<byte> Offset1 = (SizedValue<byte>)20;
    internal SizedValue<byte> Offset2 = (SizedValue<byte>)20;
    internal SizedValue<byte> Offset3 = (SizedValue<byte>)28;
    internal SizedValue<byte> Offset4 = (SizedValue<byte>)32;
    internal SizedValue<byte> Offset5 = (SizedValue<byte>)52;
    internal SizedValue<byte> Offset6 = (SizedValue<byte>)72;
    internal SizedValue<byte> Offset7 = (SizedValue<byte>)92;
    internal SizedValue<byte> Offset8 = (SizedValue<byte>)120;

    public ThresholdOffsets(bool isPe64) : base(isPe64)
    {
    }

    internal void ComputeThresholds()
    {
        Offset2 = (SizedValue<byte>)(IsPe64 ? 4 : 8);
        Offset0 = (SizedValue<byte>)(IsPe64 ? 8 : 12);
        Offset1 = (SizedValue<byte>)(IsPe64 ? 12 : 16);
        Offset3 = (SizedValue<byte>)(IsPe64 ? 16 : 24);
        Offset4 = (SizedValue<byte>)(IsPe64 ? 24 : 32);
        Offset5 = (SizedValue<byte>)(IsPe64 ? 48 : 56);
        Offset6 = (SizedValue<byte>)(IsPe64 ? 72 : 80);
        Offset7 = (SizedValue<byte>)(IsPe64 ? 96 : 104);
        Offset8 = (SizedValue<byte>)(IsPe64 ? 128 : 136);
    }
}
