using System;
using System.Collections.Generic;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

// ReSharper disable once CheckNamespace
internal class UpgradeStep2020 : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }

    public UpgradeStep2020(MemoryAccessor a, IFmrteLogger b)
        : base(a, b)
    {
        Address c = default;
        RecordLayout e = default;

        luj = new List<String>
        {
            "20.2.0-1323779"
        }; lur = String.Empty; luq = false; lul = false;

        IndexedAddress ex = new IndexedAddress(a.Target.meh + 0x7451970, a);
        ex.AddIndex(0x114);
        c = ex.IndexAddress - a.Target.meh;

        e = new RecordLayout
        {
            EntryAddresses = new List<Address>
            {
                (Address)0x7376DA8
            },
            PrimaryAddress = c,
            ValueIndices = new List<Address>
            {

            },
            SecondaryAddress = (Address)0x74521A0,
            OffsetAddress = (Address)0x7451980,
            TrailerAddress = Address.Zero,
            OptionalAddress = (Address)0x7452DD8,
            PendingAddresses = new List<Address>
            {
                (Address)0x747D020
            },
            BaseAddress = (Address)0x747CB30,
            LinkAddress = (Address)0x75E9C30,
            ByteCount = 32
        };
        luh = new AttributeRecordWriter(this, e);
    }
}
