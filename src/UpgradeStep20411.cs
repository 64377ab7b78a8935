using System;
using System.Collections.Generic;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

// ReSharper disable once CheckNamespace
internal class UpgradeStep20411 : RecordBase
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

    public UpgradeStep20411(MemoryAccessor a, IFmrteLogger b)
        : base(a, b)
    {
        Address c = default;
        RecordLayout e = default;

        luj = new List<String>
        {
            "20.4.1-1364840"
        }; lur = "20.4"; luq = false; lul = false;

        IndexedAddress ex = new IndexedAddress(a.Target.meh + 0x75352C0, a);
        ex.AddIndex(0x114);
        c = ex.IndexAddress - a.Target.meh;

        e = new RecordLayout
        {
            EntryAddresses = new List<Address>
            {
                (Address)0x744DFE0
            },
            PrimaryAddress = c,
            ValueIndices = new List<Address>
            {

            },
            SecondaryAddress = (Address)0x7535828,
            OffsetAddress = (Address)0x75352D0,
            TrailerAddress = (Address)0x75352D0,
            OptionalAddress = (Address)0x7536718,
            PendingAddresses = new List<Address>
            {
                (Address)0x7560740
            },
            BaseAddress = (Address)0x7560250,
            LinkAddress = (Address)0x76CD190,
            ByteCount = 32
        };
        luh = new AttributeRecordLoader(this, e);
    }
}
