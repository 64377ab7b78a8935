using System.Collections.Generic;
using Norvatec.Framework.IO;

internal abstract partial class MemoryBackedList<T>
{
    internal void hei(Address address) => SetBaseAddress(address);

    /// <summary>
    /// Points the list at another header; its three addresses are read again on next use.
    /// </summary>
    protected void SetBaseAddress(Address address)
    {
        BaseAddress = address;
        firstAddressCache = null;
        secondAddressCache = null;
        thirdAddressCache = null;
        IsLoaded = false;
    }

    /// <summary>
    /// The pointers stored from FirstAddress up to SecondAddress, at most MaxItemCount of them.
    /// </summary>
    protected List<Address> ReadPointers()
    {
        var pointers = new List<Address>();
        int pointerSize = MemoryAccess.Status.PointerSize;
        Address end = SecondAddress;
        for (Address slot = FirstAddress; slot < end && pointers.Count < MaxItemCount; slot = slot + pointerSize)
        {
            pointers.Add(MemoryAccess.Status.ReadPointer(slot));
        }

        return pointers;
    }

    /// <summary>
    /// The object stored at the given address, made through its (address, context) constructor.
    /// </summary>
    protected virtual T CreateItem(Address address) => GameObjectActivator.Create<T>(address, MemoryAccess);
}
