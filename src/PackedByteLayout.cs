/// <summary>
/// Eight byte slots left at their default until ComputeByteOffsets picks each one from IsPe64.
/// ByteSlotA to ByteSlotD get the same values that PackedSlotA to PackedSlotD get in
/// ByteSlotLayout.
/// </summary>
internal sealed class PackedByteLayout : ImageLayoutBase
{
    public PackedByteLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal SizedValue<byte> ByteSlotA;

    internal SizedValue<byte> ByteSlotB;

    internal SizedValue<byte> ByteSlotC;

    internal SizedValue<byte> ByteSlotD;

    internal SizedValue<byte> ByteSlotE;

    internal SizedValue<byte> ByteSlotF;

    internal SizedValue<byte> ByteSlotG;

    internal SizedValue<byte> ByteSlotH;

    /// <summary>
    /// Values are not assigned in size order: ByteSlotF (52 or 88) sits below ByteSlotE (60 or
    /// 104).
    /// </summary>
    internal void ComputeByteOffsets()
    {
        this.ByteSlotA = (SizedValue<byte>)(IsPe64 ? 8 : 12);
        this.ByteSlotB = (SizedValue<byte>)(IsPe64 ? 12 : 16);
        this.ByteSlotC = (SizedValue<byte>)(IsPe64 ? 4 : 8);
        this.ByteSlotD = (SizedValue<byte>)(IsPe64 ? 16 : 24);
        this.ByteSlotE = (SizedValue<byte>)(IsPe64 ? 60 : 104);
        this.ByteSlotF = (SizedValue<byte>)(IsPe64 ? 52 : 88);
        this.ByteSlotG = (SizedValue<byte>)(IsPe64 ? 28 : 48);
        this.ByteSlotH = (SizedValue<byte>)(IsPe64 ? 72 : 120);
    }
}
