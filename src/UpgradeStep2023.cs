using System;
using System.Collections.Generic;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

// ReSharper disable once CheckNamespace
internal class UpgradeStep2023 : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }

    public UpgradeStep2023(MemoryAccessor a, IFmrteLogger b)
        : base(a, b)
    {
        Address c = default;
        RecordLayout e = default;

        luj = new List<String>
        {
            "20.2.3-1330207"
        }; lur = String.Empty; luq = false; lul = false;

        IndexedAddress ex = new IndexedAddress(a.Target.meh + 0x7454A50, a);
        ex.AddIndex(0x114);
        c = ex.IndexAddress - a.Target.meh;

        e = new RecordLayout
        {
            EntryAddresses = new List<Address>
            {
                (Address)0x7379DA8
            },
            PrimaryAddress = c,
            ValueIndices = new List<Address>
            {

            },
            SecondaryAddress = (Address)0x7455280,
            OffsetAddress = (Address)0x7454A60,
            TrailerAddress = Address.Zero,
            OptionalAddress = (Address)0x7455EB8,
            PendingAddresses = new List<Address>
            {
                (Address)0x7480120
            },
            BaseAddress = (Address)0x747FC30,
            LinkAddress = (Address)0x75ECDB0,
            ByteCount = 32
        };
        luh = new AttributeRecordWriter(this, e);
    }
}
