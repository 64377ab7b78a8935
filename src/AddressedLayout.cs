/*
 * Carries one SizedValue<Address> slot and one SizedValue<short> slot, both zero until other code
 * assigns them.
 */
using Norvatec.Framework.IO;

internal sealed class AddressedLayout : ImageLayoutBase
{
    public AddressedLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal SizedValue<Address> AddressSlot = (SizedValue<Address>)0;

    internal SizedValue<short> ShortSlot = (SizedValue<short>)0;
}
