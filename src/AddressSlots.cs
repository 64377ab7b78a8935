/*
 * Holds three SizedValue<Address> slots, all starting at zero, over an ImageLayoutBase built from
 * the isPe64 flag.
 */
using Norvatec.Framework.IO;

internal sealed class AddressSlots : ImageLayoutBase
{
    public AddressSlots(bool isPe64)
        : base(isPe64)
    {
    }

    private SizedValue<Address> ObjectSlotA = (SizedValue<Address>)0;

    internal SizedValue<Address> ObjectSlotB = (SizedValue<Address>)0;

    internal SizedValue<Address> ObjectSlotC = (SizedValue<Address>)0;
}
