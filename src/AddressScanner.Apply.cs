using System.Collections.Generic;
using Norvatec.Framework.IO;

internal partial class AddressScanner
{
    /// <summary>
    /// Takes the address index and the game that the owners are resolved against; false when
    /// either is missing.
    /// </summary>
    public bool TryApply(IAddressIndex addressIndex, IGameEntity entity)
    {
        this.addressIndex = addressIndex;
        this.entity = entity;
        return addressIndex != null && entity != null;
    }

    /// <summary>Drops the index, the game and the chains found with them.</summary>
    public void Release()
    {
        this.chainsByKey?.Clear();
        this.addressIndex = null;
        this.entity = null;
    }
}
