using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

internal partial class MemoryRegionReader : AddressIndex2
{
    private List<NativeMethods2.RegionNode> regionNodes;

    internal MemoryRegionReader(MemoryAccessor accessor) : base(accessor)
    {
    }

    /// <summary>
    /// Walks the target's address space region by region from startAddress. It collects read-write
    /// regions, plus tracked ones when includeTracked is set. Any exception returns null.
    /// </summary>
    public override List<MemoryRegion> Load(long startAddress = 0L, long endAddress = 0L, bool includeTracked = false)
    {
        try
        {
            // Without a live process, cached regions are used first, then the dump stream. If
            // neither exists, it returns null.
            if (Host.Target.Process == null)
            {
                if (Host.Target.Regions != null)
                {
                    return LoadCachedRegions();
                }

                if (Host.Target.DumpStream != null)
                {
                    return LoadCachedRegions(0, int.MaxValue);
                }

                return null;
            }

            // An endAddress of zero means scanning up to the target's MaxAddress.
            if (endAddress == 0L)
            {
                endAddress = Host.Target.MaxAddress;
            }

            var address = startAddress;
            StringBuilder log = null;

            if (IsDirty)
            {
                log = new StringBuilder();
                log.AppendLine("-------------------- Memory Regions -------------------");
            }

            var regions = new List<MemoryRegion>();

            while (true)
            {
                var result = NativeMethods2.VirtualQueryEx(Host.Target.Process.Handle, (IntPtr)address,
                    out Win32Types.MemoryBasicInformation info,
                    (uint)Marshal.SizeOf(typeof(Win32Types.MemoryBasicInformation)));

                var allocationProtect = (Win32Types.AllocationProtect)info.AllocationProtect;
                var protect = (Win32Types.AllocationProtect)info.Protect;
                var tracked = includeTracked && IsTrackedRegion((ulong)info.BaseAddress);

                // Protection is compared by exact value, so a read-write region combined with a
                // modifier flag such as PAGE_GUARD is not collected.
                if (tracked ||
                    protect == Win32Types.AllocationProtect.PAGE_EXECUTE_READWRITE ||
                    protect == Win32Types.AllocationProtect.PAGE_READWRITE)
                {
                    var description = " Type: " + ((Win32Types.MemoryType)info.Type).ToString().PadLeft(5)
                        + " bytes AllocationProtect: "
                        + ((Win32Types.AllocationProtect)info.AllocationProtect).ToString().PadLeft(22)
                        + " value: " + info.AllocationProtect.ToString().PadLeft(5)
                        + " State: " + info.State.ToString().PadLeft(5);

                    regions.Add(new MemoryRegion(info.BaseAddress, info.RegionSize, description));

                    if (IsDirty)
                    {
                        // The logged end is inclusive. For example, base 0x10000 with size 0x1000
                        // logs "10000-10FFF".
                        log.AppendLine(info.BaseAddress.ToUInt64().ToString("X")
                            + "-"
                            + (AddressExtensions.ToInt64Value(info.BaseAddress) + info.RegionSize.ToInt64() - 1L).ToString("X")
                            + " : " + info.RegionSize
                            + " bytes result=" + result
                            + " protect type: " + allocationProtect);
                    }
                }

                // The next query starts at the first byte after this region.
                var nextAddress = (long)(ulong)info.BaseAddress + info.RegionSize.ToInt64();

                // If the address does not move forward, as with a zero-size region, the walk ends
                // instead of looping forever.
                if (address == nextAddress)
                {
                    break;
                }

                address = nextAddress;

                // The region containing endAddress is still queried. The walk stops only once the
                // next start is past it.
                if (address > endAddress)
                {
                    break;
                }
            }

            return regions;
        }
        catch (Exception ex)
        {
            // Errors are only logged in debug mode or while busy. Otherwise the caller just sees
            // null.
            if (AppPaths.Current.DebugMode)
            {
                FrameworkLog.GameLoaderLogger.Debug("ERROR while getting memory regions, message: " + ex.Message);
            }

            if (IsBusy)
            {
                FrameworkLog.LogError(ex, "ERROR while getting memory regions");
            }

            return null;
        }
    }

    protected override int PointerSize => 4;
}
