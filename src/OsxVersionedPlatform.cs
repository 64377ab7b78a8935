/*
 * Configures a macOS platform record for one supported version string, starting in a not-running
 * state with an empty status message. The constructor fills a RecordLayout with fixed addresses
 * plus one primary address resolved from memory, then hands the finished layout to a
 * StandardDurationRecord handler.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Norvatec.Framework.IO;

internal class OsxVersionedPlatform : RecordBase
{
    public override bool IsCurrentPlatform => true;

    public OsxVersionedPlatform(MemoryAccessor memory, Norvatec.Framework.Logging.IFmrteLogger logger) : base(memory, logger)
    {
        this.SupportedVersions = new List<string>
        {
            "20.1.4-1318683"
        };

        this.StatusMessage = string.Empty;
        this.IsRunning = false;

        // The primary address is resolved from the module base with an index applied. ModuleBase
        // is then subtracted, so the layout stores it relative to the module base rather than as
        // an absolute address.
        IndexedAddress indexed = new IndexedAddress(memory.Target.ModuleBase + 79807888, memory);
        indexed.AddIndex(276);
        Address primary = indexed.IndexAddress - memory.Target.ModuleBase;

        RecordLayout layout = new RecordLayout();
        layout.EntryAddresses = new List<Address> { (Address)80009000 };
        layout.PrimaryAddress = primary;
        layout.ValueIndices = new List<Address>();
        layout.SecondaryAddress = (Address)79813264;
        layout.OffsetAddress = (Address)79797696;
        layout.TrailerAddress = Address.Zero;
        layout.OptionalAddress = (Address)79798480;
        layout.PendingAddresses = new List<Address> { (Address)80162184 };
        layout.BaseAddress = (Address)80160832;
        layout.LinkAddress = (Address)80254168;
        layout.ByteCount = 24;

        // The handler is created last, after every layout field has been set.
        this.Handler = new StandardDurationRecord(this, layout);
    }

    public override OSPlatform Platform2 => OSPlatform.OSX;
}
