/// <summary>
/// Eight byte slots with no initializer, so they hold the default SizedValue&lt;byte&gt; until
/// ComputeNibbleOffsets assigns each one from IsPe64.
/// </summary>
internal sealed class NibbleLayout : ImageLayoutBase
{
    public NibbleLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal SizedValue<byte> NibbleSlotA;

    internal SizedValue<byte> NibbleSlotB;

    internal SizedValue<byte> NibbleSlotC;

    internal SizedValue<byte> NibbleSlotD;

    internal SizedValue<byte> NibbleSlotE;

    internal SizedValue<byte> NibbleSlotF;

    internal SizedValue<byte> NibbleSlotG;

    internal SizedValue<byte> NibbleSlotH;

    /// <summary>
    /// NibbleSlotA to NibbleSlotC get 0, 1 and 2 either way, and NibbleSlotH gets 8 either way.
    /// NibbleSlotE and NibbleSlotG always match each other, at 8 or 16.
    /// </summary>
    internal void ComputeNibbleOffsets()
    {
        this.NibbleSlotA = (SizedValue<byte>)(IsPe64 ? 0 : 0);
        this.NibbleSlotB = (SizedValue<byte>)(IsPe64 ? 1 : 1);
        this.NibbleSlotC = (SizedValue<byte>)(IsPe64 ? 2 : 2);
        this.NibbleSlotD = (SizedValue<byte>)(IsPe64 ? 4 : 8);
        this.NibbleSlotE = (SizedValue<byte>)(IsPe64 ? 8 : 16);
        this.NibbleSlotF = (SizedValue<byte>)(IsPe64 ? 12 : 24);
        this.NibbleSlotG = (SizedValue<byte>)(IsPe64 ? 8 : 16);
        this.NibbleSlotH = (SizedValue<byte>)(IsPe64 ? 8 : 8);
    }
}
