/*
 * Declares an index of addresses over loaded memory regions. Load fills it from a path or a start
 * and end range and returns the regions. Lookups then find, group, resolve and count references
 * among addresses, and two dictionaries expose the links that were built. The last five members
 * only forward to the named ones.
 */
using System.Collections.Generic;
using Norvatec.Framework.IO;

internal interface IAddressIndex
{
    bool IsActive { get; set; }

    IDictionary<Address, LinkedList<Address>> AddressLinks { get; }

    IDictionary<int, LinkedList<ByteSpan>> TaggedLinks { get; }

    long ComputeChecksum();

    void Clear();

    IEnumerable<Address> EnumerateAddresses(int index);

    IEnumerable<Address> FindAddresses<T>(T value, string pattern);

    /// <summary>
    /// Passing a bare null as the second argument matches both this overload and the pattern one,
    /// since string and List are both reference types, so the call does not compile without a cast.
    /// </summary>
    IEnumerable<Address> FindAddresses<T>(T value, List<MemoryRegion> regions = null);

    IDictionary<T, List<Address>> GroupByKey<T>(IEnumerable<T> items);

    IDictionary<T, List<Address>> GroupByKey<T>(IEnumerable<T> items, string pattern);

    IDictionary<T, List<Address>> GroupByKey<T>(string pattern, params object[] values);

    IDictionary<Address, LinkedList<Address>> BuildLinkMap();

    List<Address> GetAddressesAt(int index);

    /// <summary>
    /// Callers that omit depth get 2; ListReferences uses the same default.
    /// </summary>
    int CountReferences(Address address, byte depth = 2);

    List<Address> ListReferences(Address address, byte depth = 2);

    List<IndexedAddress> Resolve(HexEncodedId id, List<MemoryRegion> regions = null);

    bool Contains(Address address);

    List<MemoryRegion> Load(string path);

    /// <summary>
    /// Both bounds default to 0 when omitted.
    /// </summary>
    List<MemoryRegion> Load(long start = 0L, long end = 0L, bool force = false);

    // The same members under the names the loading steps call them by.
    IDictionary<int, LinkedList<ByteSpan>> mjc => TaggedLinks;

    IDictionary<Address, LinkedList<Address>> mjb => AddressLinks;

    IDictionary<Address, LinkedList<Address>> __naa3e8bf7aee1c6e1961c339f() => BuildLinkMap();

    List<Address> __n14714a80a7af71acc31a5803(int index) => GetAddressesAt(index);

    List<Address> __nb0b4b029337c53c2693a3148(Address address, byte depth) => ListReferences(address, depth);
}
