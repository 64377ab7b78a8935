/*
 * Builds the list of memory regions for the attached target and answers whether an address falls
 * inside a watched region. Load tries three sources in order: a stream-based listing when there is
 * no process, the protected-region list from ReadProtectedRegions, and finally a region-by-region
 * walk through the backend's QueryRegion. Contains works separately from Load: it lazily caches a
 * subset of the protected regions in a field and tests addresses against that cache. FilterRegion
 * matches allocation type and usage strings against the two keyword lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Norvatec.Framework.IO;

internal sealed partial class MemoryRegionScanner : AddressIndex2
{
    /// <summary>
    /// Cache for Contains: null until its first call, then the protected regions whose Usage
    /// contains "MacOS/fm" past index 0.
    /// </summary>
    private List<ProtectedMemoryRegion> filteredRegionsToWatch;

    /// <summary>
    /// Case-insensitive substrings that FilterRegion checks against AllocationType; any hit sends
    /// the region on to the Usage checks.
    /// </summary>
    private List<string> EXCLUDE_REGIONS = new List<string>() { "malloc", "__DATA", "shared memory", "OBJC", "stack" };

    /// <summary>
    /// Case-insensitive substrings that FilterRegion checks against Usage; a hit there makes it
    /// return false.
    /// </summary>
    private List<string> INCLUDE_REGIONS = new List<string>() { "malloc", "MacOS/fm" };

    internal MemoryRegionScanner(MemoryAccessor memoryManager)
        : base(memoryManager)
    {
    }

    /// <summary>
    /// Returns null when any exception escapes, including a failed cast of Host to TaskPort. It
    /// returns an empty list only if the walk finds no region that passes the protection filter.
    /// </summary>
    public override List<MemoryRegion> Load(long mostBegin = 0, long mostEnd = 0, bool showFull = false)
    {
        ulong regionBaseAddress = 0; ulong regionSize = 0; ulong depth = 0;
        MemoryBackend.RegionProtection info = default;
        List<MemoryRegion> newRegions = null;
        StringBuilder sb = null;
        double rs;
        string rst;

        try
        {
            Process proc = Host.Target.Process;
            if (proc == null)
            {
                // Without a live process the target can only be read as a stream, so the whole
                // range from 0 to int.MaxValue is listed from it.
                Stream stream = Host.Target.Stream;
                if (stream != null)
                {
                    return GetMemoryRegionsStream(0, int.MaxValue);
                }
            }

            // A non-empty protected list wins. Only a null or empty result falls through to the
            // kernel walk below.
            List<ProtectedMemoryRegion> regionsToWatch = ReadProtectedRegions(mostBegin, mostEnd, showFull);
            if (regionsToWatch != null && regionsToWatch.Count > 0)
            {
                return regionsToWatch.Cast<MemoryRegion>().ToList();
            }

            regionSize = 0;
            depth = 0;
            // The walk starts at the target's start address; each successful query moves the
            // address to the next region.
            regionBaseAddress = Convert.ToUInt64(Host.Target.StartAddress);
            TaskPort task = (TaskPort)(object)Host;
            List<MemoryRegion> scannedRegions = new List<MemoryRegion>();
            sb = null;

            // The text report is built only when IsDirty is set. Otherwise sb stays null and each
            // region's description is an empty string.
            if (IsDirty)
            {
                sb = new StringBuilder();
                sb.AppendLine("-------------------- Memory Regions -------------------");
            }

            MemoryBackend.KernResult result;
            do
            {
                // Caps the walk: once more than 2000 regions are kept, the partial list is
                // returned at once and the logging below is skipped.
                if (scannedRegions.Count > 2000)
                {
                    return scannedRegions;
                }

                // The walk ends on the first result other than Success, which is how running past
                // the last region stops the loop.
                result = task.Backend.QueryRegion(Host.Target.Task, ref regionBaseAddress, ref info, ref regionSize, ref depth);
                if (result == MemoryBackend.KernResult.Success)
                {
                    long begin = -1;
                    long size = -1;

                    try
                    {
                        // Convert.ToInt64 throws for values above long.MaxValue. The catch logs it
                        // and leaves the -1 sentinel, so that region is skipped but the walk still
                        // advances.
                        begin = Convert.ToInt64(regionBaseAddress);
                    }
                    catch (Exception ex)
                    {
                        FrameworkLog.LogError(ex, "address: " + regionBaseAddress.ToString("X"));
                    }

                    try
                    {
                        size = Convert.ToInt64(regionSize);
                    }
                    catch (Exception ex)
                    {
                        FrameworkLog.LogError(ex, "vmsize: " + regionSize.ToString());
                    }

                    if (begin != -1 && size != -1)
                    {
                        long end = begin + size;

                        // Size in whole megabytes, or in kilobytes under 1 MB: 524288 bytes gives
                        // 0.5 MB, so it shows as 512 Kb. The report truncates with (int), so 1.5
                        // MB prints as 1.
                        rs = regionSize / 1024d / 1024d;
                        rst = "Mb";
                        if (rs < 1d)
                        {
                            rs = regionSize / 1024d;
                            rst = "Kb";
                        }

                        // Builds an "rwx" style string with "-" for each missing bit; these
                        // strings appear only in the report.
                        string protection = (info.Protection & MemoryBackend.VmProtRead) == MemoryBackend.VmProtRead ? "r" : "-";
                        protection += (info.Protection & MemoryBackend.VmProtWrite) == MemoryBackend.VmProtWrite ? "w" : "-";
                        protection += (info.Protection & MemoryBackend.VmProtExecute) == MemoryBackend.VmProtExecute ? "x" : "-";

                        string maxProtection = (info.MaxProtection & MemoryBackend.VmProtRead) == MemoryBackend.VmProtRead ? "r" : "-";
                        maxProtection += (info.MaxProtection & MemoryBackend.VmProtWrite) == MemoryBackend.VmProtWrite ? "w" : "-";
                        maxProtection += (info.MaxProtection & MemoryBackend.VmProtExecute) == MemoryBackend.VmProtExecute ? "x" : "-";

                        // Keeps only private regions whose current protection includes read and
                        // write and whose maximum protection allows read, write and execute. Every
                        // other region is dropped but still advances the walk.
                        if (info.Shared == 0u
                            && (info.Protection & MemoryBackend.VmProtRead) == MemoryBackend.VmProtRead
                            && (info.Protection & MemoryBackend.VmProtWrite) == MemoryBackend.VmProtWrite
                            && (info.MaxProtection & MemoryBackend.VmProtWrite) == MemoryBackend.VmProtWrite
                            && (info.MaxProtection & MemoryBackend.VmProtRead) == MemoryBackend.VmProtRead
                            && (info.MaxProtection & MemoryBackend.VmProtExecute) == MemoryBackend.VmProtExecute)
                        {
                            string description = string.Empty;
                            if (IsDirty)
                            {
                                description = "BaseAddress: " + regionBaseAddress.ToString("X").PadLeft(8, '0')
                                    + " EndAddress: " + end.ToString("X").PadLeft(8, '0')
                                    + " RegionSize: " + ((int)rs).ToString().PadLeft(5)
                                    + " " + rst
                                    + " (" + regionSize.ToString().PadLeft(9)
                                    + " bytes) Protection: " + protection.PadLeft(10)
                                    + " MaxProtection: " + maxProtection.PadLeft(10)
                                    + " value:  Inheritance " + MemoryBackend.InheritanceNames[(int)info.Inheritance]
                                    + " Behavior: " + MemoryBackend.BehaviorNames[info.Behavior]
                                    + " Shared: " + info.Shared.ToString();
                                sb.AppendLine(description);
                            }

                            // The region is recorded from the signed begin and size checked above;
                            // description is empty when IsDirty is false.
                            scannedRegions.Add(new MemoryRegion(new UIntPtr(Convert.ToUInt64(begin)), new IntPtr(size), description));
                        }

                    }

                    // Runs for every successful query, kept or not, so the next query starts right
                    // after this region.
                    regionBaseAddress += regionSize;
                }
            }
            while (result == MemoryBackend.KernResult.Success);

            StringBuilder debugOldStringBuilder = new StringBuilder();
            // This second ReadProtectedRegions call only supplies the log. The returned list is
            // the scanned list.
            regionsToWatch = ReadProtectedRegions(mostBegin, mostEnd, showFull);
            // -1 marks a null result in the log, as distinct from an empty list.
            int debugOldCount = regionsToWatch is not null ? regionsToWatch.Count : -1;

            debugOldStringBuilder.AppendLine("Old Regions: " + scannedRegions.Count);
            debugOldStringBuilder.AppendLine("New Regions: " + debugOldCount);
            if (regionsToWatch is not null)
            {
                foreach (var debugOldRegion in regionsToWatch)
                {
                    debugOldStringBuilder.AppendLine(debugOldRegion.Description);
                }
            }

            // Both reports go to the error logger. If IsDirty was false, sb is null and
            // interpolates as an empty string.
            FrameworkLog.GeneralLogger.Error($"Debug NewRegions: {Environment.NewLine}{sb}");
            FrameworkLog.GeneralLogger.Error($"Debug OldRegions: {Environment.NewLine}{debugOldStringBuilder}");

            newRegions = scannedRegions;
        }
        catch (Exception ex)
        {
            // Failures are only logged, to the loader log in debug mode and to the error log when
            // IsBusy. The caller sees a null return.
            if (AppPaths.Current.DebugMode)
            {
                FrameworkLog.GameLoaderLogger.Debug("ERROR while getting memory regions, message: " + ex.Message);
            }

            if (IsBusy)
            {
                FrameworkLog.LogError(ex, "ERROR while getting memory regions");
            }

            newRegions = null;
        }

        return newRegions;
    }

    /// <summary>
    /// Returns true when AllocationType is non-empty and contains no exclude keyword. Failing that,
    /// with a non-empty Usage, it returns true if AllocationType ends in "/fm" or Usage contains no
    /// include keyword. Every other case gives false.
    /// </summary>
    private bool FilterRegion(ProtectedMemoryRegion region)
    {
        if (!string.IsNullOrEmpty(region.AllocationType))
        {
            bool excludeRegion = false;
            foreach (string ExcludeRegion in EXCLUDE_REGIONS)
            {
                if (region.AllocationType.IndexOf(ExcludeRegion, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    excludeRegion = true;
                    break;
                }
            }

            if (!excludeRegion)
            {
                return true;
            }
        }

        if (!string.IsNullOrEmpty(region.Usage))
        {
            bool includeRegion = false;
            // Checked before the include loop, so an allocation type ending in "/fm" is accepted
            // whatever Usage holds.
            if (region.AllocationType.EndsWith("/fm"))
            {
                return true;
            }

            foreach (string IncludeRegion in INCLUDE_REGIONS)
            {
                if (region.Usage.IndexOf(IncludeRegion, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    includeRegion = true;
                    break;
                }
            }

            if (!includeRegion)
            {
                return true;
            }
        }

        return false;
    }

    protected override int PointerSize
    {
        get { return 1; }
    }

    /// <summary>
    /// Tests an address against the cached region list, building the cache on the first call.
    /// </summary>
    public override bool Contains(Address wantsAddress)
    {
        ulong lastBaseAddress = 0;
        ulong lastEndAddress = 0;

        // If ReadProtectedRegions returns null, the field stays null and returns false, so the
        // next call tries the read again.
        if (filteredRegionsToWatch is null)
        {
            filteredRegionsToWatch = ReadProtectedRegions(0L, 0L, false);
            if (filteredRegionsToWatch is null)
            {
                return false;
            }

            // The check is IndexOf > 0, so a Usage string that begins with "MacOS/fm" is not kept.
            filteredRegionsToWatch = filteredRegionsToWatch
                .Where(region => region.Usage != null && region.Usage.IndexOf("MacOS/fm", StringComparison.InvariantCultureIgnoreCase) > 0)
                .ToList();

            // Each cached region's description is logged once, when the cache is built.
            foreach (var regionInfo in filteredRegionsToWatch)
            {
                FrameworkLog.GeneralLogger.Error(regionInfo.Description);
            }
        }

        // Linear scan that returns on the first region containing the address; lastBaseAddress and
        // lastEndAddress only hold the current region's bounds.
        foreach (var region_info in filteredRegionsToWatch)
        {
            UIntPtr baseAddress = region_info.BaseAddress;
            lastBaseAddress = baseAddress.ToUInt64();
            lastEndAddress = lastBaseAddress + (ulong)region_info.RegionSize.ToInt64();

            // The start is inclusive and the end exclusive. A region at 0x1000 with size 0x100
            // accepts 0x1000 through 0x10FF.
            if (wantsAddress >= (Address)lastBaseAddress && wantsAddress < (Address)lastEndAddress)
            {
                return true;
            }
        }

        return false;
    }
}
