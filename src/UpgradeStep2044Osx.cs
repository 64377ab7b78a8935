using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

// ReSharper disable once CheckNamespace
internal class UpgradeStep2044Osx : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }

    public override OSPlatform Platform2
    {
        get
        {
            return OSPlatform.OSX;
        }
    }

    public UpgradeStep2044Osx(MemoryAccessor a, IFmrteLogger b)
        : base(a, b)
    {
        Address c = default;
        RecordLayout e = default;

        luj = new List<String>
        {
            "20.4.4-1442341"
        }; lur = "20.4"; luq = false;

        IndexedAddress ex = new IndexedAddress(a.Target.meh + 0x5030870, a);
        ex.AddIndex(0x114);
        c = ex.IndexAddress - a.Target.meh;

        e = new RecordLayout
        {
            EntryAddresses = new List<Address>
            {
                (Address)0x506BA00
            },
            PrimaryAddress = c,
            ValueIndices = new List<Address>
            {

            },
            SecondaryAddress = (Address)0x5031E30,
            OffsetAddress = (Address)0x502DF00,
            TrailerAddress = (Address)0x502DF00,
            OptionalAddress = (Address)0x502E210,
            PendingAddresses = new List<Address>
            {
                (Address)0x507E5E8
            },
            BaseAddress = (Address)0x507E0A0,
            LinkAddress = (Address)0x513D1F8,
            ByteCount = 24
        };
        luh = new AlternateDurationRecord(this, e);
    }
}
