/*
 * Describes an address block by base and size, and caches its bounds as unsigned 64-bit values at
 * construction so that ContainsAddress can test membership. ToString and EndAddress instead work
 * out the end with signed 64-bit arithmetic. ProtectedMemoryRegion adds protection and allocation
 * details, which only its longer constructor sets; the shorter one leaves them at their defaults.
 */
using System;

internal class MemoryRegion
{
    private ulong minAddress; // minimum address
    private ulong maxAddress; // maximum address

    internal UIntPtr BaseAddress { get; private set; }
    internal IntPtr RegionSize { get; private set; }
    internal string Description { get; private set; }

    internal MemoryRegion(UIntPtr baseAddress, IntPtr regionSize, string description = "")
    {
        BaseAddress = baseAddress;
        RegionSize = regionSize;
        Description = description;
        minAddress = BaseAddress.ToUInt64();
        // Caches the exclusive upper bound used by ContainsAddress; base 0x1000 with size 0x200
        // gives 0x1200, so 0x11FF is inside and 0x1200 is not.
        maxAddress = minAddress + (ulong)RegionSize.ToInt64();
    }

    public override string ToString()
    {
        // Hex values are padded to at least eight digits, so an end of 0x1200 prints as 00001200,
        // while RegionSize prints in decimal, right-aligned in nine columns.
        long endAddress = AddressExtensions.ToInt64Value(BaseAddress) + RegionSize.ToInt64();
        return string.Concat(new string[]
        {
            "BaseAddress: ", AddressExtensions.ToInt64Value(BaseAddress).ToString("X").PadLeft(8, '0'),
            " EndAddress: ", endAddress.ToString("X").PadLeft(8, '0'),
            " RegionSize: ", RegionSize.ToInt64().ToString().PadLeft(9),
            " ", Description
        });
    }

    public long EndAddress
    {
        get { return AddressExtensions.ToInt64Value(BaseAddress) + RegionSize.ToInt64(); }
    }

    public bool ContainsAddress(ulong address)
    {
        // The start is inclusive and the end exclusive, so the end address itself lies outside the block.
        return address >= minAddress && !(address >= maxAddress);
    }
}

internal class ProtectedMemoryRegion : MemoryRegion
{
    internal ProtectedMemoryRegion(UIntPtr baseAddress, IntPtr regionSize, string description = "")
        : base(baseAddress, regionSize, description)
    {
    }

    /// <summary>
    /// Chains to the three-argument constructor, so the base bounds are cached before the extra
    /// fields are set.
    /// </summary>
    internal ProtectedMemoryRegion(UIntPtr baseAddress, IntPtr regionSize, string description,
        MemoryBackend.ProtectionEnum currentProtection, MemoryBackend.ProtectionEnum previousProtection,
        string allocationType, string state, string usage)
        : this(baseAddress, regionSize, description)
    {
        CurrentProtection = currentProtection;
        PreviousProtection = previousProtection;
        AllocationType = allocationType;
        State = state;
        Usage = usage;
    }

    internal MemoryBackend.ProtectionEnum CurrentProtection { get; private set; } // current
    internal MemoryBackend.ProtectionEnum PreviousProtection { get; private set; }
    internal string AllocationType { get; private set; }
    internal string State { get; private set; }
    internal string Usage { get; private set; }
}
