using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.IO;

internal partial class AddressIndexer
{
    /// <summary>
    /// Scans the regions that processStream lists, reading them through memory on numberOfThreads
    /// threads.
    /// </summary>
    internal AddressIndexer(IAddressIndex processStream, MemoryAccessor memory, int numberOfThreads)
    {
        _processStream = processStream;
        _memory = memory;
        _numberOfThreads = Math.Max(1, numberOfThreads);
    }

    /// <summary>
    /// Deals the regions out to count lists in turn; there are always count lists, some maybe empty.
    /// </summary>
    private static List<List<MemoryRegion>> Divide(int count, List<MemoryRegion> regions)
    {
        var parts = Enumerable.Range(0, count).Select(_ => new List<MemoryRegion>()).ToList();
        for (int i = 0; i < regions.Count; i++)
        {
            parts[i % count].Add(regions[i]);
        }
        return parts;
    }

    /// <summary>
    /// Reads the region in blocks of BufferLimit bytes and finds, at each 4-byte step, the value
    /// (Single) or the items (Exact, Multiple) whose bytes stand there. In Multiple mode each item is
    /// looked for until it is first found, and then taken off pending.
    /// </summary>
    private IDictionary<T0, List<Address>> ScanRegion<T0>(MemoryRegion segment, ItemHashIndex<T0> scan, List<T0> pending)
    {
        var found = new Dictionary<T0, List<Address>>();
        var lookup = new Dictionary<ulong, T0>();
        int width = 4;
        if (scan.Mode == MatchMode.Single)
        {
            width = scan.Digest.Length;
        }
        else
        {
            foreach (var pair in scan.Hashes)
            {
                width = pair.Value.Length;
                lookup.TryAdd(pair.Value.Length == 4 ? BitConverter.ToUInt32(pair.Value, 0) : BitConverter.ToUInt64(pair.Value, 0), pair.Key);
            }
        }

        Address start = segment.BaseAddress;
        long size = segment.RegionSize.ToInt64();
        for (long offset = 0; offset < size; offset += BufferLimit)
        {
            uint length = (uint)Math.Min(BufferLimit, size - offset);
            byte[] data = _memory.ReadMemory(start + offset, length, out int read);
            Address blockStart = start + offset;
            if (scan.Mode == MatchMode.Single)
            {
                var results = new List<Address>();
                if (width == 4)
                {
                    Map32(blockStart, read, data, results, scan);
                }
                else
                {
                    Map64(blockStart, read, data, results, scan);
                }
                if (results.Count > 0)
                {
                    found[scan.Current] = found.TryGetValue(scan.Current, out var list) ? Add(list, results) : results;
                }
                continue;
            }

            for (int i = 0; i + width <= read; i += 4)
            {
                ulong value = width == 4 ? BitConverter.ToUInt32(data, i) : BitConverter.ToUInt64(data, i);
                if (!lookup.TryGetValue(value, out var item))
                {
                    continue;
                }
                if (scan.Mode == MatchMode.Multiple)
                {
                    if (!pending.Remove(item))
                    {
                        continue;
                    }
                    lookup.Remove(value);
                }
                AddOrInsert(item, blockStart + i, found);
            }
        }

        return found;
    }
}
