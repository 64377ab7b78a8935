using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal class PatchRelease20400 : RecordBase {
    public override bool IsCurrentPlatform => true;
    public PatchRelease20400(MemoryAccessor c, IFmrteLogger l) : base(c, l) {
        Address p; RecordLayout a;
        SupportedVersions = new List<string> { "20.4.0-1356331" };
        ExtraParameter = string.Empty;
        PassesStageOne = false;
        // The base offset for the pointer read changes with each build, while the 0x114 index
        // stays the same in every layout.
        var b = new IndexedAddress(c.Target.ModuleBase + 0x50096E0, c);
        b.AddIndex(0x114);
        p = b.IndexAddress - c.Target.ModuleBase;
        a = new RecordLayout {
            EntryAddresses = new List<Address> { 0x50449C0 },
            PrimaryAddress = p,
            ValueIndices = new List<Address>(),
            SecondaryAddress = 0x500AC90, OffsetAddress = 0x5006E50,
            TrailerAddress = 0x5006E50,
            OptionalAddress = 0x5007160,
            PendingAddresses = new List<Address> { 0x50573F8 },
            BaseAddress = 0x5056EB0,
            LinkAddress = 0x5115DF8,
        };
        a.ByteCount = 0x18;
        // From 20.4.0 on, AlternateDurationRecord replaces StandardDurationRecord, and the layout
        // fields keep the same shape.
        DurationRecord = new AlternateDurationRecord(this, a);
    }
    /// <summary>
    /// IsCurrentPlatform returns true whatever the host is, and Platform2 is the only member that
    /// names OSX.
    /// </summary>
    public override OSPlatform Platform2 => OSPlatform.OSX;
}

internal class PatchRelease20403 : RecordBase {
    public override bool IsCurrentPlatform => true;
    public PatchRelease20403(MemoryAccessor c, IFmrteLogger l) : base(c, l) {
        Address p; RecordLayout a;
        // 20.4.3 keeps the 20.4.0 structure. Only the build string and the addresses change.
        SupportedVersions = new List<string> { "20.4.3-1441365" };
        ExtraParameter = string.Empty;
        PassesStageOne = false;
        var b = new IndexedAddress(c.Target.ModuleBase + 0x5030870, c);
        b.AddIndex(0x114);
        p = b.IndexAddress - c.Target.ModuleBase;
        a = new RecordLayout {
            EntryAddresses = new List<Address> { 0x506BA00 },
            PrimaryAddress = p,
            ValueIndices = new List<Address>(),
            SecondaryAddress = 0x5031E30, OffsetAddress = 0x502DF00,
            TrailerAddress = 0x502DF00,
            OptionalAddress = 0x502E210,
            PendingAddresses = new List<Address> { 0x507E5E8 },
            BaseAddress = 0x507E0A0,
            LinkAddress = 0x513D1F8,
        };
        a.ByteCount = 0x18;
        DurationRecord = new AlternateDurationRecord(this, a);
    }
    public override OSPlatform Platform2 => OSPlatform.OSX;
}
