using System.Collections.Generic;
using Norvatec.Framework.IO;

internal partial class AddressIndexer
{
    /// <summary>
    /// Where data stands in the given regions (in all the index's regions when null); null when it
    /// is found nowhere. An address is looked for as a pointer of the game, PointerSize bytes wide.
    /// </summary>
    internal IEnumerable<Address> FindAddresses<T>(T data, List<MemoryRegion> regions)
    {
        if (data is Address address)
        {
            return _memory.PointerSize == 4 ? FindIn((uint)address.ToUInt64(), regions) : FindIn(address.ToInt64(), regions);
        }

        return FindIn(data, regions);
    }

    private IEnumerable<Address> FindIn<T>(T data, List<MemoryRegion> regions)
    {
        var scan = new ItemHashIndex<T>() {
            Mode = MatchMode.Single,
            Current = data
        };

        var results = ScanFor(scan, regions);
        return results != null && results.TryGetValue(data, out var found) ? found : null;
    }

    /// <summary>
    /// Where each item of dataset stands in the given regions (in all the index's regions when null).
    /// </summary>
    internal IDictionary<T, List<Address>> BuildAddressIndex<T>(IEnumerable<T> dataset, List<MemoryRegion> regions)
    {
        return ScanFor(new ItemHashIndex<T>(dataset), regions);
    }
}
