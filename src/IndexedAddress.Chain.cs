using System.Collections.Generic;
using Norvatec.Framework.IO;

internal partial class IndexedAddress
{
    internal IndexedAddress(Address baseAddress, MemoryAccessor memory)
    {
        this.BaseAddress = baseAddress;
        this.memory = memory;
        this.Indices = new List<int>();
    }

    /// <summary>
    /// Follows the first count indices from the base address: each step reads the pointer at the
    /// current address and adds the next index to it.
    /// </summary>
    private Address mpp(int count)
    {
        Address address = this.BaseAddress;
        for (int i = 0; i < count; i++)
        {
            address = this.memory.ReadPointer(address) + this.Indices[i];
        }

        return address;
    }
}
