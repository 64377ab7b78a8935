using System;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

/// <summary>
/// A list of game objects that a header at the given address leads to (its pointers run from
/// FirstAddress to SecondAddress), keeping only the entries of one class: those whose vtable is
/// the given one. A zero vtable keeps every entry.
/// </summary>
internal class ListManager<T> : ObjectMemoryList<T> where T : BaseObject
{
    private readonly Address vtable;

    internal ListManager(Address address, Address vtable, IGameEntity context) : base(address, 0, context)
    {
        this.vtable = vtable;
    }

    protected override T CreateItem(Address pointer) =>
        vtable == (Address)0 || BaseObject.GetVTableAddress(pointer, MemoryAccess) == vtable ? base.CreateItem(pointer) : null;
}

/// <summary>
/// Records of one class stored one after another, classSize bytes each, between the FirstAddress
/// and SecondAddress of the header at the given address; at most maxCount of them are read. The
/// reader makes each record from its address (by default the record's (address, context)
/// constructor).
/// </summary>
internal partial class ArrayManager<T> : ValueList<T> where T : BaseObject
{
    private readonly int maxCount;
    private readonly Func<Address, T> reader;

    internal ArrayManager(Address address, int classSize, int maxCount, IGameEntity context, Func<Address, T> reader) : base(address, classSize, context)
    {
        this.maxCount = maxCount;
        this.reader = reader;
    }

    public override int Count
    {
        get
        {
            if (!IsLoaded)
            {
                EnsureLoaded();
            }

            return Items.Count;
        }
    }

    protected override int MaxCount => maxCount;

    protected override T CreateItem(Address item) => reader != null ? reader(item) : base.CreateItem(item);
}
