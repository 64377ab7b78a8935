using System;
using System.Collections.Generic;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

// ReSharper disable once CheckNamespace
internal class UpgradeStep20411Alt : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }

    public override Boolean lup
    {
        get
        {
            return true;
        }
    }

    public UpgradeStep20411Alt(MemoryAccessor a, IFmrteLogger b)
        : base(a, b)
    {
        Address c = default;
        RecordLayout e = default;

        luj = new List<String>
        {
            "20.4.1-1373994"
        }; lur = "20.4"; luq = false; lul = false;

        IndexedAddress ex = new IndexedAddress(a.Target.meh + 0x753B2A0, a);
        ex.AddIndex(0x114);
        c = ex.IndexAddress - a.Target.meh;

        e = new RecordLayout
        {
            EntryAddresses = new List<Address>
            {
                (Address)0x7453FD0
            },
            PrimaryAddress = c,
            ValueIndices = new List<Address>
            {

            },
            SecondaryAddress = (Address)0x753B808,
            OffsetAddress = (Address)0x753B2B0,
            TrailerAddress = (Address)0x753B2B0,
            OptionalAddress = (Address)0x753C6F0,
            PendingAddresses = new List<Address>
            {
                (Address)0x75667F0
            },
            BaseAddress = (Address)0x7566300,
            LinkAddress = (Address)0x76D32D0,
            ByteCount = 32
        };
        luh = new AttributeRecordLoader(this, e);
    }
}
