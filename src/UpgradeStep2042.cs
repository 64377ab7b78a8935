using System;
using System.Collections.Generic;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

// ReSharper disable once CheckNamespace
internal class UpgradeStep2042 : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }

    public UpgradeStep2042(MemoryAccessor a, IFmrteLogger b)
        : base(a, b)
    {
        Address c = default;
        RecordLayout e = default;

        luj = new List<String>
        {
            "20.4.2-1437391"
        }; lur = String.Empty; luq = false; lul = false;

        IndexedAddress ex = new IndexedAddress(a.Target.meh + 0x7463170, a);
        ex.AddIndex(0x114);
        c = ex.IndexAddress - a.Target.meh;

        e = new RecordLayout
        {
            EntryAddresses = new List<Address>
            {
                (Address)0x7385ED0
            },
            PrimaryAddress = c,
            ValueIndices = new List<Address>
            {

            },
            SecondaryAddress = (Address)0x74636D8,
            OffsetAddress = (Address)0x7463180,
            TrailerAddress = (Address)0x7463180,
            OptionalAddress = (Address)0x74645C8,
            PendingAddresses = new List<Address>
            {
                (Address)0x748E6B0
            },
            BaseAddress = (Address)0x748E1C0,
            LinkAddress = (Address)0x75FB440,
            ByteCount = 32
        };
        luh = new AttributeRecordLoader(this, e);
    }
}
