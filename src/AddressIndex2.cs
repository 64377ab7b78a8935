using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Norvatec.Framework.IO;

/// <summary>
/// The address index over one memory source (Host): the subclass lists the source's regions
/// (Load), this class finds values in them and builds the map of the pointers between them.
/// Without a live process the regions are those of the opened dumps: one per region file of a
/// folder, or the whole dump file.
/// </summary>
internal abstract class AddressIndex2 : IAddressIndex
{
    /// <summary>Bytes read at a time while the link map is built.</summary>
    private const uint BlockSize = 524288u;

    private readonly HashSet<ulong> trackedRegions = new HashSet<ulong>();

    private int busy;

    protected AddressIndex2(MemoryAccessor host)
    {
        Host = host;
    }

    internal MemoryAccessor Host { get; }

    /// <summary>When set, the region walks also write out each region they keep.</summary>
    internal bool IsDirty { get; set; }

    /// <summary>True while a search or the link map build is running.</summary>
    internal bool IsBusy => Volatile.Read(ref busy) > 0;

    public bool IsActive { get; set; }

    /// <summary>For each address that some pointer holds, the addresses of those pointers.</summary>
    public IDictionary<Address, LinkedList<Address>> AddressLinks { get; private set; } = new Dictionary<Address, LinkedList<Address>>();

    /// <summary>
    /// The links again, keyed by the int that stands at each pointed-to address (its signature):
    /// one span a link, starting at the pointed-to address and as long as a pointer.
    /// </summary>
    public IDictionary<int, LinkedList<ByteSpan>> TaggedLinks { get; private set; } = new Dictionary<int, LinkedList<ByteSpan>>();

    /// <summary>The step, in bytes, at which the link map looks for pointers.</summary>
    protected virtual int PointerSize => Host.PointerSize;

    public abstract List<MemoryRegion> Load(long start = 0L, long end = 0L, bool force = false);

    /// <summary>
    /// The read-write regions of a region map file (see MemoryMapParser). An empty path means the
    /// map of the live process, or, where there is none, the regions that Load lists.
    /// </summary>
    public List<MemoryRegion> Load(string path)
    {
        if (!string.IsNullOrEmpty(path))
        {
            if (!System.IO.File.Exists(path))
            {
                return null;
            }

            return SelectRegions(MemoryMapParser.Parse(System.IO.File.ReadAllText(path)), 0L, 0L, false).Cast<MemoryRegion>().ToList();
        }

        return ReadProtectedRegions(0L, 0L, false)?.Cast<MemoryRegion>().ToList() ?? Load(0L, 0L, false);
    }

    /// <summary>
    /// Whether address lies in one of the regions that Load lists (the end excluded).
    /// </summary>
    public virtual bool Contains(Address address)
    {
        List<MemoryRegion> regions = Load(0L, 0L, false);
        ulong value = address.ToUInt64();
        return regions != null && regions.Any(r => value >= r.BaseAddress.ToUInt64() && value < (ulong)r.EndAddress);
    }

    public void Clear()
    {
        AddressLinks = new Dictionary<Address, LinkedList<Address>>();
        TaggedLinks = new Dictionary<int, LinkedList<ByteSpan>>();
        lock (trackedRegions)
        {
            trackedRegions.Clear();
        }
    }

    /// <summary>
    /// A checksum of the region list: it changes when a region is mapped, unmapped or resized.
    /// </summary>
    public long ComputeChecksum()
    {
        long checksum = 17L;
        foreach (MemoryRegion region in Load(0L, 0L, false) ?? new List<MemoryRegion>())
        {
            unchecked
            {
                checksum = checksum * 31L + (long)region.BaseAddress.ToUInt64();
                checksum = checksum * 31L + region.RegionSize.ToInt64();
            }
        }

        return checksum;
    }

    public IEnumerable<Address> FindAddresses<T>(T value, string pattern)
    {
        return FindAddresses(value, Load(pattern));
    }

    /// <summary>
    /// Where value stands in regions (in all regions when null); empty when it is found nowhere.
    /// </summary>
    public IEnumerable<Address> FindAddresses<T>(T value, List<MemoryRegion> regions = null)
    {
        Interlocked.Increment(ref busy);
        try
        {
            return CreateIndexer().FindAddresses(value, regions) ?? Enumerable.Empty<Address>();
        }
        finally
        {
            Interlocked.Decrement(ref busy);
        }
    }

    public IDictionary<T, List<Address>> GroupByKey<T>(IEnumerable<T> items)
    {
        return GroupByKey(items, (List<MemoryRegion>)null);
    }

    public IDictionary<T, List<Address>> GroupByKey<T>(IEnumerable<T> items, string pattern)
    {
        return GroupByKey(items, Load(pattern));
    }

    public IDictionary<T, List<Address>> GroupByKey<T>(string pattern, params object[] values)
    {
        return GroupByKey(values.Cast<T>(), pattern);
    }

    private IDictionary<T, List<Address>> GroupByKey<T>(IEnumerable<T> items, List<MemoryRegion> regions)
    {
        Interlocked.Increment(ref busy);
        try
        {
            return CreateIndexer().BuildAddressIndex(items, regions);
        }
        finally
        {
            Interlocked.Decrement(ref busy);
        }
    }

    /// <summary>A scanner over this index's regions that reads through Host, one thread a core.</summary>
    private AddressIndexer CreateIndexer()
    {
        return new AddressIndexer(this, Host, Environment.ProcessorCount);
    }

    public List<IndexedAddress> Resolve(HexEncodedId id, List<MemoryRegion> regions = null)
    {
        return FindAddresses(id.Id, regions).Select(a => new IndexedAddress(a, Host)).ToList();
    }

    /// <summary>
    /// Reads every region that Load lists and links each pointer-wide value that lies in one of
    /// them to the address where it stands; the regions become tracked. Replaces AddressLinks and
    /// TaggedLinks and returns the new AddressLinks.
    /// </summary>
    public IDictionary<Address, LinkedList<Address>> BuildLinkMap()
    {
        Interlocked.Increment(ref busy);
        try
        {
            List<MemoryRegion> regions = (Load(0L, 0L, false) ?? new List<MemoryRegion>())
                .Where(r => r.RegionSize.ToInt64() > 0)
                .OrderBy(r => r.BaseAddress.ToUInt64())
                .ToList();
            ulong[] starts = regions.Select(r => r.BaseAddress.ToUInt64()).ToArray();
            int width = Host.PointerSize;
            int step = Math.Max(1, PointerSize);
            var links = new Dictionary<Address, LinkedList<Address>>();

            foreach (MemoryRegion region in regions)
            {
                lock (trackedRegions)
                {
                    trackedRegions.Add(region.BaseAddress.ToUInt64());
                }

                long size = region.RegionSize.ToInt64();
                for (long offset = 0; offset < size; offset += BlockSize)
                {
                    Address blockStart = (Address)region.BaseAddress + offset;
                    byte[] data = Host.ReadMemory(blockStart, (uint)Math.Min(BlockSize, size - offset), out int read);
                    for (int i = 0; i + width <= read; i += step)
                    {
                        ulong value = width == 8 ? BitConverter.ToUInt64(data, i) : BitConverter.ToUInt32(data, i);
                        if (value == 0 || !InRegions(regions, starts, value))
                        {
                            continue;
                        }

                        if (!links.TryGetValue(value, out LinkedList<Address> referrers))
                        {
                            referrers = new LinkedList<Address>();
                            links.Add(value, referrers);
                        }

                        referrers.AddLast(blockStart + i);
                    }
                }
            }

            var tagged = new Dictionary<int, LinkedList<ByteSpan>>();
            foreach (KeyValuePair<Address, LinkedList<Address>> link in links)
            {
                int signature = Host.ReadInt32(link.Key);
                if (!tagged.TryGetValue(signature, out LinkedList<ByteSpan> spans))
                {
                    spans = new LinkedList<ByteSpan>();
                    tagged.Add(signature, spans);
                }

                foreach (Address referrer in link.Value)
                {
                    spans.AddLast(new ByteSpan(link.Key.ToInt32(), width));
                }
            }

            AddressLinks = links;
            TaggedLinks = tagged;
            return links;
        }
        finally
        {
            Interlocked.Decrement(ref busy);
        }
    }

    private static bool InRegions(List<MemoryRegion> regions, ulong[] starts, ulong value)
    {
        int index = Array.BinarySearch(starts, value);
        if (index < 0)
        {
            index = ~index - 1;
        }

        return index >= 0 && value < (ulong)regions[index].EndAddress;
    }

    /// <summary>The distinct start addresses of the spans recorded under signature index.</summary>
    public IEnumerable<Address> EnumerateAddresses(int index)
    {
        if (!TaggedLinks.TryGetValue(index, out LinkedList<ByteSpan> spans))
        {
            return Enumerable.Empty<Address>();
        }

        return spans.Select(s => (Address)s.Start).Distinct();
    }

    public List<Address> GetAddressesAt(int index)
    {
        return EnumerateAddresses(index).ToList();
    }

    public int CountReferences(Address address, byte depth = 2)
    {
        return ListReferences(address, depth).Count;
    }

    /// <summary>
    /// The addresses that lead to address through the link map, address itself being level 1:
    /// depth 2 gives the pointers to it, depth 3 adds the pointers to those, and so on. Each
    /// address is listed once, level by level.
    /// </summary>
    public List<Address> ListReferences(Address address, byte depth = 2)
    {
        var result = new List<Address>();
        var seen = new HashSet<Address> { address };
        var level = new List<Address> { address };
        for (int i = 2; i <= depth && level.Count > 0; i++)
        {
            var next = new List<Address>();
            foreach (Address target in level)
            {
                if (!AddressLinks.TryGetValue(target, out LinkedList<Address> referrers))
                {
                    continue;
                }

                foreach (Address referrer in referrers)
                {
                    if (seen.Add(referrer))
                    {
                        next.Add(referrer);
                    }
                }
            }

            result.AddRange(next);
            level = next;
        }

        return result;
    }

    /// <summary>Whether a region starting at baseAddress was read by the last link map build.</summary>
    protected bool IsTrackedRegion(ulong baseAddress)
    {
        lock (trackedRegions)
        {
            return trackedRegions.Contains(baseAddress);
        }
    }

    /// <summary>One region per region file of a folder source, named by its START-END addresses.</summary>
    protected List<MemoryRegion> LoadCachedRegions()
    {
        return Host.Target.Regions
            .Select(file => new MemoryRegion(file.StartAddress.ToUIntPtr(), new IntPtr((file.EndAddress - file.StartAddress).ToInt64()), file.ToString()))
            .ToList();
    }

    /// <summary>
    /// The dump file of a file source as one region, from start to end or to the file's end if
    /// that comes first; empty when the file ends before start.
    /// </summary>
    protected List<MemoryRegion> LoadCachedRegions(int start, int end)
    {
        return RegionOf(Host.Target.DumpStream, start, end);
    }

    protected List<MemoryRegion> GetMemoryRegionsStream(int start, int end)
    {
        return RegionOf(Host.Target.Stream, start, end);
    }

    private static List<MemoryRegion> RegionOf(System.IO.Stream stream, int start, int end)
    {
        var regions = new List<MemoryRegion>();
        long last = Math.Min(end, stream.Length);
        if (last > start)
        {
            regions.Add(new MemoryRegion(new UIntPtr((uint)start), new IntPtr(last - start), "dump"));
        }

        return regions;
    }

    /// <summary>
    /// The regions of the live process's region map (vmmap, on macOS) that overlap begin..end (no
    /// upper bound when end is 0): only the readable and writable ones unless showFull is set.
    /// Null where there is no process or no map.
    /// </summary>
    protected List<ProtectedMemoryRegion> ReadProtectedRegions(long begin, long end, bool showFull)
    {
        Process process = Host.Target?.Process;
        if (process == null || !RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
        {
            return null;
        }

        try
        {
            var info = new ProcessStartInfo("vmmap", "-wide " + process.Id)
            {
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };
            using (Process vmmap = Process.Start(info))
            {
                string text = vmmap.StandardOutput.ReadToEnd();
                vmmap.WaitForExit();
                return SelectRegions(MemoryMapParser.Parse(text), begin, end, showFull);
            }
        }
        catch (Exception ex)
        {
            FrameworkLog.GameLoaderLogger.Debug("ERROR while reading the region map, message: " + ex.Message);
            return null;
        }
    }

    private static List<ProtectedMemoryRegion> SelectRegions(List<ProtectedMemoryRegion> regions, long begin, long end, bool showFull)
    {
        const MemoryBackend.ProtectionEnum readWrite = MemoryBackend.ProtectionEnum.VM_PROT_READ | MemoryBackend.ProtectionEnum.VM_PROT_WRITE;
        return regions
            .Where(r => r.EndAddress > begin && (end == 0L || (long)r.BaseAddress.ToUInt64() < end))
            .Where(r => showFull || (r.CurrentProtection & readWrite) == readWrite)
            .ToList();
    }
}
