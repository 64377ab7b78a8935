/// <summary>
/// Three SizedValue&lt;AddressBlock&gt; slots, all starting at zero; RefSlotB is private, so only
/// the class itself can reach it.
/// </summary>
internal sealed class RefLayout : ImageLayoutBase
{
    public RefLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal SizedValue<AddressBlock> RefSlotA = (SizedValue<AddressBlock>)0;

    private SizedValue<AddressBlock> RefSlotB = (SizedValue<AddressBlock>)0;

    internal SizedValue<AddressBlock> RefSlotC = (SizedValue<AddressBlock>)0;
}
