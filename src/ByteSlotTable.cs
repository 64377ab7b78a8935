/// <summary>
/// Keeps twenty-four byte slots and fills nearly all of them from IsPe64 in a single method.
/// ByteSlot01 to ByteSlot20 start at zero, while ByteSlot21 to ByteSlot24 start from -1 instead.
/// All four of those are overwritten when ComputeByteSlotOffsets runs. Callers should run that
/// method before relying on any slot.
/// </summary>
internal sealed class ByteSlotTable : ImageLayoutBase
{
    public ByteSlotTable(bool isPe64)
        : base(isPe64)
    {
    }

    internal SizedValue<byte> ByteSlot01 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot02 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot03 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot04 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot05 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot06 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot07 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot08 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot09 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot10 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot11 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot12 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot13 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot14 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot15 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot16 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot17 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot18 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot19 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot20 = (SizedValue<byte>)0;

    internal SizedValue<byte> ByteSlot21 = (SizedValue<byte>)(-1);

    internal SizedValue<byte> ByteSlot22 = (SizedValue<byte>)(-1);

    internal SizedValue<byte> ByteSlot23 = (SizedValue<byte>)(-1);

    internal SizedValue<byte> ByteSlot24 = (SizedValue<byte>)(-1);

    /// <summary>
    /// Assigns twenty-three of the slots; ByteSlot09 is not set here and keeps its starting value.
    /// From ByteSlot04 onward the values pack tightly. With IsPe64 true they run 152, 154 and 156,
    /// then step by one from 158 for ByteSlot13 up to 167 for ByteSlot24. With it false the same
    /// run is 124 higher, from 276 to 291.
    /// </summary>
    internal void ComputeByteSlotOffsets()
    {
        // Both branches give 8, so ByteSlot02 comes out the same whatever IsPe64 is.
        this.ByteSlot02 = (SizedValue<byte>)(IsPe64 ? 8 : 8);
        this.ByteSlot12 = (SizedValue<byte>)(IsPe64 ? 16 : 20);
        this.ByteSlot07 = (SizedValue<byte>)(IsPe64 ? 28 : 40);
        this.ByteSlot08 = (SizedValue<byte>)(IsPe64 ? 32 : 48);
        this.ByteSlot10 = (SizedValue<byte>)(IsPe64 ? 40 : 64);
        this.ByteSlot11 = (SizedValue<byte>)(IsPe64 ? 44 : 72);
        this.ByteSlot20 = (SizedValue<byte>)(IsPe64 ? 76 : 128);
        this.ByteSlot04 = (SizedValue<byte>)(IsPe64 ? 152 : 276);
        this.ByteSlot05 = (SizedValue<byte>)(IsPe64 ? 154 : 278);
        this.ByteSlot03 = (SizedValue<byte>)(IsPe64 ? 156 : 280);
        this.ByteSlot13 = (SizedValue<byte>)(IsPe64 ? 158 : 282);
        this.ByteSlot14 = (SizedValue<byte>)(IsPe64 ? 159 : 283);
        this.ByteSlot15 = (SizedValue<byte>)(IsPe64 ? 160 : 284);
        this.ByteSlot16 = (SizedValue<byte>)(IsPe64 ? 161 : 285);
        this.ByteSlot17 = (SizedValue<byte>)(IsPe64 ? 162 : 286);
        this.ByteSlot18 = (SizedValue<byte>)(IsPe64 ? 163 : 287);
        this.ByteSlot19 = (SizedValue<byte>)(IsPe64 ? 164 : 288);
        this.ByteSlot23 = (SizedValue<byte>)(IsPe64 ? 165 : 289);
        this.ByteSlot22 = (SizedValue<byte>)(IsPe64 ? 166 : 290);
        this.ByteSlot24 = (SizedValue<byte>)(IsPe64 ? 167 : 291);
        this.ByteSlot01 = (SizedValue<byte>)(IsPe64 ? 172 : 304);
        // ByteSlot06 is set out of order. It equals ByteSlot02 when IsPe64 is true (both 8), but
        // is 12 rather than 8 when it is false.
        this.ByteSlot06 = (SizedValue<byte>)(IsPe64 ? 8 : 12);
        this.ByteSlot21 = (SizedValue<byte>)(IsPe64 ? 192 : 344);
    }
}
