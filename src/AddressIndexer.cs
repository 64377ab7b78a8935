/*
 * Searches memory regions obtained from the process stream for short, int, long or address values
 * and returns the addresses where they occur. Single-value lookups wrap the value in a single-mode
 * ItemHashIndex, and BuildAddressIndex wraps a whole dataset; both go to the core ScanFor. The
 * core ScanFor splits the regions into groups, scans each group on its own task and merges hits
 * into a concurrent dictionary keyed by value.
 */
using System.Linq;

using Norvatec.Framework.IO;

internal partial class AddressIndexer {

    private readonly IAddressIndex _processStream;
    /// <summary>
    /// Number of tasks the core scan starts, and the number of groups the regions are divided into.
    /// </summary>
    private readonly int _numberOfThreads;
    private readonly MemoryAccessor _memory;

    protected const uint BufferLimit = 524288u;

    public System.Collections.Generic.IEnumerable<Address> FindAddresses(short data, bool mapped = false) {
        return ScanFor<short>(data, mapped);
    }

    public System.Collections.Generic.IEnumerable<Address> FindAddresses(int data, bool mapped = false) {
        return ScanFor<int>(data, mapped);
    }

    public System.Collections.Generic.IEnumerable<Address> FindAddresses(long data, bool mapped = false) {
        return ScanFor<long>(data, mapped);
    }

    public System.Collections.Generic.IEnumerable<Address> FindAddresses(Address data, bool mapped = false) {
        // The address is matched as its 64-bit integer value, so this runs the same search as the
        // long overload.
        return ScanFor<long>(data.ToInt64(), mapped);
    }

    private System.Collections.Generic.IEnumerable<Address> ScanFor<T>(T data, bool mapped = false) {
        var scan = new ItemHashIndex<T>() {
            Mode = MatchMode.Single,
            Current = data
        };

        // A null list makes the core scan load regions itself with Load(0L, 0L, false) instead of
        // this mapped set.
        var segments = mapped ? _processStream.Load(string.Empty) : null;
        var results = ScanFor(scan, segments);

        // Null covers both a failed scan and a value that was never found, so callers cannot tell
        // them apart.
        if (results != null && results.ContainsKey(scan.Current)) return results[scan.Current];
        else return null;
    }

    public System.Collections.Generic.IDictionary<T, System.Collections.Generic.List<Address>> BuildAddressIndex<T>(System.Collections.Generic.IEnumerable<T> dataset, bool mapped = false) {
        var scan = new ItemHashIndex<T>(dataset);

        var segments = mapped ? _processStream.Load(string.Empty) : null;
        return ScanFor(scan, segments);
    }

    private static void Map32<T0>(Address segmentStart, int length, byte[] data, System.Collections.Generic.List<Address> results, ItemHashIndex<T0> scan) {
        byte[] r = scan.Digest;
        // Only offsets that are multiples of 4 from segmentStart are tested, and only the first
        // four digest bytes are compared.
        for (int i = 0; i < length - 4; i += 4) {
            byte[] dataBytes = new byte[] { data[i], data[i+1], data[i+2], data[i+3] };
            if (r[0] != dataBytes[0]) {
                continue;
            }
            if (r[1] != dataBytes[1]) {
                continue;
            }
            if (r[2] != dataBytes[2]) {
                continue;
            }
            if (r[3] != dataBytes[3]) {
                continue;
            }

            Address offset = segmentStart + i;
            results.Add(offset);
        }
    }

    private static void Map64<T0>(Address segmentStart, int length, byte[] data, System.Collections.Generic.List<Address> results, ItemHashIndex<T0> scan) {
        byte[] r = scan.Digest;
        // The stride stays 4 while eight bytes are compared, so matches are found at 4-byte
        // alignment and consecutive windows overlap by four bytes.
        for (int i = 0; i < length - 8; i += 4) {
            if (r[0] != data[i]) {
                continue;
            }
            if (r[1] != data[i + 1]) {
                continue;
            }
            if (r[2] != data[i + 2]) {
                continue;
            }
            if (r[3] != data[i + 3]) {
                continue;
            }
            if (r[4] != data[i + 4]) {
                continue;
            }
            if (r[5] != data[i + 5]) {
                continue;
            }
            if (r[6] != data[i + 6]) {
                continue;
            }
            if (r[7] != data[i + 7]) {
                continue;
            }

            Address offset = segmentStart + i;
            results.Add(offset);
        }
    }

    private System.Collections.Generic.IDictionary<T0, System.Collections.Generic.List<Address>> ScanFor<T0>(ItemHashIndex<T0> scan, System.Collections.Generic.List<MemoryRegion> segments = null) {
        try {
            var regions = segments != null ? segments : _processStream.Load(0L, 0L, false);

            var results = new System.Collections.Concurrent.ConcurrentDictionary<T0, System.Collections.Generic.List<Address>>();

            System.Threading.Tasks.Task[] tasks = new System.Threading.Tasks.Task[_numberOfThreads];
            var seg = Divide(_numberOfThreads, regions);
            for (var i = 0; i < seg.Count; i++) {
                // Copying the loop index keeps each task's closure bound to its own group, since
                // the for variable is shared across iterations.
                int j = i; System.Collections.Generic.List<MemoryRegion> s = seg[j];
                tasks[j] = System.Threading.Tasks.Task.Factory.StartNew(() => {
                    try {
                        // Each task works on its own copy of the source values, so one group's
                        // progress never shrinks another group's list; once the list is empty, the
                        // task skips its remaining regions.
                        var pending = scan.Mode == MatchMode.Multiple ? scan.Source.ToList() : null;
                        foreach (var segment in s) {
                            var found = ScanRegion(segment, scan, pending);
                            if (found != null && found.Any()) {
                                foreach (var pair in found) {
                                    // The update delegate builds a new list instead of appending
                                    // in place, because ConcurrentDictionary may run it more than
                                    // once under contention.
                                    results.AddOrUpdate(pair.Key, pair.Value, (key, existing) => Add(existing, pair.Value));
                                }
                            }

                            if (scan.Mode == MatchMode.Multiple && pending.Count == 0) {
                                break;
                            }
                        }
                    }
                    catch (System.Exception e) {
                        // Errors are logged and swallowed per task, so other groups still finish
                        // and the result may be partial.
                        FrameworkLog.GameLoaderLogger.Fatal(e);
                    }
                }, System.Threading.Tasks.TaskCreationOptions.None);
            }

            System.Threading.Tasks.Task.WaitAll(tasks);
            return results;
        }
        catch (System.Exception e) {
            FrameworkLog.GameLoaderLogger.Fatal(e);
            return null;
        }
    }

    private System.Collections.Generic.List<Address> Add(System.Collections.Generic.List<Address> orig, System.Collections.Generic.IEnumerable<Address> a) {
        return orig.Concat(a).ToList();
    }

    private static void AddOrInsert<T0>(T0 key, Address val, System.Collections.Generic.IDictionary<T0, System.Collections.Generic.List<Address>> res) {
        // Unlike the concurrent merge, this mutates the existing list, so it needs a dictionary
        // that is not shared across threads; duplicate addresses are kept.
        if (res.TryGetValue(key, out var list)) {
            list.Add(val);
            return;
        }
        res.Add(key, new System.Collections.Generic.List<Address> { val });
    }

}
