using System;
using System.Collections.Generic;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

// ReSharper disable once CheckNamespace
internal class UpgradeStep2030 : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }

    public UpgradeStep2030(MemoryAccessor a, IFmrteLogger b)
        : base(a, b)
    {
        Address c = default;
        RecordLayout e = default;

        luj = new List<String>
        {
            "20.3.0-1350879"
        }; lur = "20.3"; luq = true; lul = false;

        IndexedAddress ex = new IndexedAddress(a.Target.meh + 0x7406D50, a);
        ex.AddIndex(0x114);
        c = ex.IndexAddress - a.Target.meh;

        e = new RecordLayout
        {
            EntryAddresses = new List<Address>
            {
                (Address)0x7329DE0
            },
            PrimaryAddress = c,
            ValueIndices = new List<Address>
            {

            },
            SecondaryAddress = (Address)0x74072B8,
            OffsetAddress = (Address)0x7406D60,
            TrailerAddress = (Address)0x7406D60,
            OptionalAddress = (Address)0x74081B8,
            PendingAddresses = new List<Address>
            {
                (Address)0x7432140
            },
            BaseAddress = (Address)0x7431C50,
            LinkAddress = (Address)0x759EF20,
            ByteCount = 32
        };
        luh = new AttributeRecordLoader(this, e);
    }
}
