/// <summary>
/// Keeps eighteen byte slots that start at zero and are filled by one of two methods, each of which
/// picks every slot's value from IsPe64. Callers must run ComputeSlotOffsetsA or
/// ComputeSlotOffsetsB before reading the slots. Both methods assign all eighteen slots, so
/// whichever runs last decides the values. The two methods agree whenever IsPe64 is true and differ
/// only in some of the values used when it is false.
/// </summary>
internal sealed class ByteSlotLayout : ImageLayoutBase
{
    public ByteSlotLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal SizedValue<byte> PackedSlotA = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotB = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotC = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotD = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotE = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotF = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotG = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotH = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotI = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotJ = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotK = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotL = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotM = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotN = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotO = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotP = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotQ = (SizedValue<byte>)0;

    internal SizedValue<byte> PackedSlotR = (SizedValue<byte>)0;

    /// <summary>
    /// Assigns all eighteen slots, though not in declaration order. With IsPe64 true, PackedSlotA
    /// becomes 8 and PackedSlotR becomes 128; with it false they become 12 and 240. PackedSlotM and
    /// PackedSlotN sit one apart in both cases, at 124 and 125 or at 236 and 237.
    /// </summary>
    internal void ComputeSlotOffsetsA()
    {
        this.PackedSlotA = (SizedValue<byte>)(IsPe64 ? 8 : 12);
        this.PackedSlotB = (SizedValue<byte>)(IsPe64 ? 12 : 16);
        this.PackedSlotC = (SizedValue<byte>)(IsPe64 ? 4 : 8);
        this.PackedSlotD = (SizedValue<byte>)(IsPe64 ? 16 : 24);
        this.PackedSlotE = (SizedValue<byte>)(IsPe64 ? 20 : 32);
        this.PackedSlotG = (SizedValue<byte>)(IsPe64 ? 24 : 40);
        this.PackedSlotJ = (SizedValue<byte>)(IsPe64 ? 36 : 64);
        this.PackedSlotI = (SizedValue<byte>)(IsPe64 ? 48 : 72);
        // PackedSlotF gets an odd value, 63 or 107, while every other slot assigned here gets an
        // even one except PackedSlotN.
        this.PackedSlotF = (SizedValue<byte>)(IsPe64 ? 63 : 107);
        this.PackedSlotP = (SizedValue<byte>)(IsPe64 ? 68 : 112);
        this.PackedSlotH = (SizedValue<byte>)(IsPe64 ? 72 : 136);
        this.PackedSlotK = (SizedValue<byte>)(IsPe64 ? 76 : 160);
        this.PackedSlotQ = (SizedValue<byte>)(IsPe64 ? 88 : 184);
        this.PackedSlotL = (SizedValue<byte>)(IsPe64 ? 92 : 192);
        this.PackedSlotO = (SizedValue<byte>)(IsPe64 ? 104 : 200);
        this.PackedSlotM = (SizedValue<byte>)(IsPe64 ? 124 : 236);
        this.PackedSlotN = (SizedValue<byte>)(IsPe64 ? 125 : 237);
        this.PackedSlotR = (SizedValue<byte>)(IsPe64 ? 128 : 240);
    }

    /// <summary>
    /// Gives the same results as ComputeSlotOffsetsA when IsPe64 is true. When it is false,
    /// PackedSlotA through PackedSlotE match as well, but every slot from PackedSlotG onward in
    /// this method's order is 8 higher: PackedSlotG is 48 instead of 40, and PackedSlotR is 248
    /// instead of 240.
    /// </summary>
    internal void ComputeSlotOffsetsB()
    {
        this.PackedSlotA = (SizedValue<byte>)(IsPe64 ? 8 : 12);
        this.PackedSlotB = (SizedValue<byte>)(IsPe64 ? 12 : 16);
        this.PackedSlotC = (SizedValue<byte>)(IsPe64 ? 4 : 8);
        this.PackedSlotD = (SizedValue<byte>)(IsPe64 ? 16 : 24);
        this.PackedSlotE = (SizedValue<byte>)(IsPe64 ? 20 : 32);
        this.PackedSlotG = (SizedValue<byte>)(IsPe64 ? 24 : 48);
        this.PackedSlotJ = (SizedValue<byte>)(IsPe64 ? 36 : 72);
        this.PackedSlotI = (SizedValue<byte>)(IsPe64 ? 48 : 80);
        this.PackedSlotF = (SizedValue<byte>)(IsPe64 ? 63 : 115);
        this.PackedSlotP = (SizedValue<byte>)(IsPe64 ? 68 : 120);
        this.PackedSlotH = (SizedValue<byte>)(IsPe64 ? 72 : 144);
        this.PackedSlotK = (SizedValue<byte>)(IsPe64 ? 76 : 168);
        this.PackedSlotQ = (SizedValue<byte>)(IsPe64 ? 88 : 192);
        this.PackedSlotL = (SizedValue<byte>)(IsPe64 ? 92 : 200);
        this.PackedSlotO = (SizedValue<byte>)(IsPe64 ? 104 : 208);
        this.PackedSlotM = (SizedValue<byte>)(IsPe64 ? 124 : 244);
        this.PackedSlotN = (SizedValue<byte>)(IsPe64 ? 125 : 245);
        this.PackedSlotR = (SizedValue<byte>)(IsPe64 ? 128 : 248);
    }
}
