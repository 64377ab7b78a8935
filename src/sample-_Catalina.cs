using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Every constant address in this layout is an offset from the game module's base, so the layout
/// only fits the build listed in SupportedVersions.
/// </summary>
internal class PatchRelease20200 : RecordBase {
    public override bool IsCurrentPlatform => true;
    public PatchRelease20200(MemoryAccessor c, IFmrteLogger l) : base(c, l) {
        Address p; RecordLayout a;
        SupportedVersions = new List<string> { "20.2.0-1323779" };
        ExtraParameter = string.Empty;
        PassesStageOne = false;
        // This is the one pointer read from the process: the location at module base + 0x4C1DC50,
        // indexed by 0x114.
        var b = new IndexedAddress(c.Target.ModuleBase + 0x4C1DC50, c);
        b.AddIndex(0x114);
        // Subtracting ModuleBase makes PrimaryAddress module-relative, like the constants below.
        // For example, a result of ModuleBase + 0x5000 gives 0x5000.
        p = b.IndexAddress - c.Target.ModuleBase;
        // TrailerAddress is Address.Zero for 20.2.0 and 20.2.3. From 20.2.4 on, it equals
        // OffsetAddress.
        a = new RecordLayout {
            EntryAddresses = new List<Address> { 0x4C4EDE8 },
            PrimaryAddress = p,
            ValueIndices = new List<Address>(),
            SecondaryAddress = 0x4C1F140, OffsetAddress = 0x4C1B480,
            TrailerAddress = Address.Zero,
            OptionalAddress = 0x4C1B790,
            PendingAddresses = new List<Address> { 0x4C744B8 },
            BaseAddress = 0x4C73F70,
            LinkAddress = 0x4C8AC18,
        };
        // ByteCount is set after the initializer, and every layout in these files uses 0x18 (24).
        a.ByteCount = 0x18;
        DurationRecord = new StandardDurationRecord(this, a);
    }
    public override OSPlatform Platform2 => OSPlatform.OSX;
}

internal class PatchRelease20203 : RecordBase {
    public override bool IsCurrentPlatform => true;
    public PatchRelease20203(MemoryAccessor c, IFmrteLogger l) : base(c, l) {
        Address p; RecordLayout a;
        SupportedVersions = new List<string> { "20.2.3-1329440" };
        ExtraParameter = string.Empty;
        // PassesStageOne is true here but false for 20.2.0, so it has to be checked separately for
        // each build.
        PassesStageOne = true;
        var b = new IndexedAddress(c.Target.ModuleBase + 0x4BF6120, c);
        b.AddIndex(0x114);
        p = b.IndexAddress - c.Target.ModuleBase;
        a = new RecordLayout {
            EntryAddresses = new List<Address> { 0x4C27388 },
            PrimaryAddress = p,
            ValueIndices = new List<Address>(),
            SecondaryAddress = 0x4BF95C0, OffsetAddress = 0x4BF3960,
            TrailerAddress = Address.Zero,
            OptionalAddress = 0x4BF3C70,
            PendingAddresses = new List<Address> { 0x4C4C9D8 },
            BaseAddress = 0x4C4C490,
            LinkAddress = 0x4C631B8,
        };
        a.ByteCount = 0x18;
        DurationRecord = new StandardDurationRecord(this, a);
    }
    public override OSPlatform Platform2 => OSPlatform.OSX;
}

internal class PatchRelease20240A : RecordBase {
    public override bool IsCurrentPlatform => true;
    public PatchRelease20240A(MemoryAccessor c, IFmrteLogger l) : base(c, l) {
        Address p; RecordLayout a;
        SupportedVersions = new List<string> { "20.2.4-1343694" };
        // ExtraParameter is "20.2" only in the two 20.2.4 layouts. All other builds leave it
        // empty.
        ExtraParameter = "20.2";
        PassesStageOne = false;
        var b = new IndexedAddress(c.Target.ModuleBase + 0x4C23CA0, c);
        b.AddIndex(0x114);
        p = b.IndexAddress - c.Target.ModuleBase;
        a = new RecordLayout {
            EntryAddresses = new List<Address> { 0x4C54E38 },
            PrimaryAddress = p,
            ValueIndices = new List<Address>(),
            SecondaryAddress = 0x4C25190, OffsetAddress = 0x4C214D0,
            TrailerAddress = 0x4C214D0,
            OptionalAddress = 0x4C217E0,
            PendingAddresses = new List<Address> { 0x4C7A508 },
            BaseAddress = 0x4C79FC0,
            LinkAddress = 0x4C90CD8,
        };
        a.ByteCount = 0x18;
        DurationRecord = new StandardDurationRecord(this, a);
    }
    public override OSPlatform Platform2 => OSPlatform.OSX;
}

internal class PatchRelease20240B : RecordBase {
    public override bool IsCurrentPlatform => true;
    public PatchRelease20240B(MemoryAccessor c, IFmrteLogger l) : base(c, l) {
        Address p; RecordLayout a;
        // This has the same build string as PatchRelease20240A. The two layouts differ only in
        // PassesStageOne and the addresses, so the build string alone does not tell them apart.
        SupportedVersions = new List<string> { "20.2.4-1343694" };
        ExtraParameter = "20.2";
        PassesStageOne = true;
        var b = new IndexedAddress(c.Target.ModuleBase + 0x4BFA0D0, c);
        b.AddIndex(0x114);
        p = b.IndexAddress - c.Target.ModuleBase;
        a = new RecordLayout {
            EntryAddresses = new List<Address> { 0x4C2B338 },
            PrimaryAddress = p,
            ValueIndices = new List<Address>(),
            SecondaryAddress = 0x4BFD570, OffsetAddress = 0x4BF7910,
            TrailerAddress = 0x4BF7910,
            OptionalAddress = 0x4BF7C20,
            PendingAddresses = new List<Address> { 0x4C50988 },
            BaseAddress = 0x4C50440,
            LinkAddress = 0x4C671D8,
        };
        a.ByteCount = 0x18;
        DurationRecord = new StandardDurationRecord(this, a);
    }
    public override OSPlatform Platform2 => OSPlatform.OSX;
}
