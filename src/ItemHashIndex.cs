using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

internal class ItemHashIndex<T>
{
    private byte[] buffer;
    internal MatchMode Mode;
    internal T Current;
    internal IEnumerable<T> Source;
    internal IDictionary<T, byte[]> Hashes;
    internal IList<T> Items;

    internal ItemHashIndex()
    {
        Source = new BlockingCollection<T>();
    }

    /// <summary>
    /// A null source leaves Hashes empty, and Items stays empty either way.
    /// </summary>
    internal ItemHashIndex(IEnumerable<T> items)
    {
        Mode = MatchMode.Exact;
        Source = items;
        Hashes = new Dictionary<T, byte[]>();
        Items = new List<T>();

        // Only int and uint use four bytes. Every other T goes through Convert.ToUInt64, which
        // throws for negative or non-numeric values.
        var isThirtyTwoBit = typeof(T) == typeof(int) || typeof(T) == typeof(uint);

        if (Source == null)
        {
            return;
        }

        foreach (var item in Source)
        {
            byte[] hash;

            if (isThirtyTwoBit)
            {
                var value = ByteOrder.SwapBytes32(Convert.ToUInt32(item));
                hash = ByteOrder.HexToBytes(value.ToString("X").PadLeft(8, '0'), false);
            }
            else
            {
                var value = ByteOrder.SwapBytes64(Convert.ToUInt64(item));
                // Padding to 16 digits keeps leading zero bytes. For example, 1 swaps to
                // 0x0100000000000000 and gives "0100000000000000".
                hash = ByteOrder.HexToBytes(value.ToString("X").PadLeft(16, '0'), false);
            }

            // Duplicate items keep their first hash, since Dictionary.Add would throw on a
            // repeated key.
            if (!Hashes.ContainsKey(item))
            {
                Hashes.Add(item, hash);
            }
        }
    }

    /// <summary>
    /// The bytes that Current has in memory, hashed as the items are.
    /// </summary>
    internal byte[] Digest => new ItemHashIndex<T>(new[] { Current }).Hashes[Current];
}
