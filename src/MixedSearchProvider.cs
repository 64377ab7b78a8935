/*
 * Presents a block of game memory as a typed list, read either as int values or, through an item
 * reader, as game objects built from pointer slots. NativeArray reads slots CurrentIndex bytes
 * apart from FirstAddress into Items, appends by writing into spare room before ThirdAddress or by
 * allocating a larger block and copying, and removes by shifting later slots down. EnsureLoaded
 * rebuilds Items after every append; RemoveAt updates Items directly. The other classes are small
 * holders: three pointers read from one address, two record types, a static instance slot, and
 * search providers that each keep the game entity they are given.
 */
using System;
using System.Collections.Generic;
using Norvatec.Framework.IO;

internal class NativeArray<T> : MemoryBackedList<T>
{
    /// <summary>
    /// Without an item reader, GetValueOfType can only read int lists; any other T throws there.
    /// </summary>
    internal NativeArray(Address baseAddress, int capacityOffset, IGameEntity dataTable) : base(baseAddress, capacityOffset, dataTable) { }

    /// <summary>
    /// Reads each item from its slot; set for lists of game objects, whose slots hold pointers.
    /// </summary>
    private readonly Func<Address, T> itemReader;

    /// <summary>
    /// A list of game objects: each slot (a pointer wide unless capacityOffset says otherwise)
    /// holds the address of one object, which itemReader makes (by default the object's
    /// (address, context) constructor).
    /// </summary>
    internal NativeArray(Address baseAddress, int capacityOffset, IGameEntity dataTable, Func<Address, T> itemReader)
        : this(baseAddress, capacityOffset > 0 ? capacityOffset : dataTable.Status.PointerSize, dataTable)
    {
        // The default reader captures dataTable, so every later item read dereferences the slot
        // and builds the object with that same entity as context.
        this.itemReader = itemReader ?? (slot => GameObjectActivator.Create<T>(dataTable.Status.ReadPointer(slot), dataTable));
    }

    /// <summary>
    /// Reads the count from memory each time rather than from Items, so it can differ from the
    /// loaded list; a zero base address means no list at all.
    /// </summary>
    public override int Count
    {
        get
        {
            if (BaseAddress == (Address)0)
                return 0;
            return TotalCount;
        }
    }
    /// <summary>
    /// CurrentIndex serves as the slot width here: with width 4, index 2 lies at FirstAddress + 8.
    /// The index is not range-checked.
    /// </summary>
    internal Address AddressAt(int index)
    {
        return FirstAddress + CurrentIndex * index;
    }
    /// <summary>
    /// Appends toCopy and returns the address it was written to, or zero on any failure.
    /// </summary>
    public Address AllocateNewObject(T toCopy)
    {
        try
        {
            // A width of zero or less gives no slot to write, so appending is refused.
            if (CurrentIndex <= 0)
                throw new NotImplementedException("This feature is not implemented");
            if (toCopy == null)
                throw new Exception("The value cannot be null");


            if (!IsLoaded)
                EnsureLoaded();


            // total counts items already in memory; the new item goes into slot total, so count is
            // the length after appending.
            var total = Items is null ? 0 : TotalCount;
            var count = total + 1;
            var itemData = GetBytesOfItem(toCopy);
            Address writeLoc;

            // SecondAddress marks the end of used slots and ThirdAddress the end of the block, so
            // while they differ there is room to write in place.
            if (SecondAddress != ThirdAddress)
            {
                writeLoc = SecondAddress;

                MemoryAccess.Status.WriteBytes(itemData, writeLoc);

                SecondAddress = SecondAddress + CurrentIndex;
            }
            else
            {
                // Grows by exactly one slot: with width 4 and 3 items it allocates 16 bytes,
                // copies 12 and writes the new item at newStart + 12.
                var newStart = MemoryAccess.Status.Allocate((uint)(count * CurrentIndex));

                if (newStart == (Address)0)
                    throw new Exception("Unable to allocate new object");

                var data = MemoryAccess.Status.ReadDefaultBytes(FirstAddress, (uint)(total * CurrentIndex));

                writeLoc = newStart + total * CurrentIndex;

                MemoryAccess.Status.WriteBytes(data, newStart);
                MemoryAccess.Status.WriteBytes(itemData, writeLoc);

                // Used end and block end are set equal, so the next append reallocates again; the
                // old block is left as it was.
                FirstAddress = newStart;
                SecondAddress = newStart + count * CurrentIndex;
                ThirdAddress = newStart + count * CurrentIndex;
            }

            // Reloads Items so the list view includes the new item.
            EnsureLoaded();


            return writeLoc;
        }
        catch (Exception e)
        {
            // Guard exceptions and an unsupported T from GetBytesOfItem both land here, are
            // logged, and turn into a zero address that callers must check.
            var typeName = typeof(T).Name;

            FrameworkLog.GeneralLogger.Error(e, string.Format("Error on AllocateNewObject<{0}>()", typeName));

            return (Address)0;
        }

    }

    /// <summary>
    /// Only bool and the integral types listed are supported; byte and sbyte are widened to short,
    /// so they yield two bytes, and any other T throws ArgumentException.
    /// </summary>
    private byte[] GetBytesOfItem(T item)
    {
        var type = typeof(T);
        if (type == typeof(bool))
            return BitConverter.GetBytes((bool)(object)item);
        if (type == typeof(byte))
            return BitConverter.GetBytes((short)(byte)(object)item);
        if (type == typeof(sbyte))
            return BitConverter.GetBytes((short)(sbyte)(object)item);
        if (type == typeof(short))
            return BitConverter.GetBytes((short)(object)item);
        if (type == typeof(ushort))
            return BitConverter.GetBytes((ushort)(object)item);
        if (type == typeof(uint))
            return BitConverter.GetBytes((uint)(object)item);
        if (type == typeof(int))
            return BitConverter.GetBytes((int)(object)item);
        if (type == typeof(ulong))
            return BitConverter.GetBytes((ulong)(object)item);
        if (type == typeof(long))
            return BitConverter.GetBytes((long)(object)item);
        throw new ArgumentException(string.Format("Invalid Type {0}", type.Name));
    }

    /// <summary>
    /// Removes every item equal to item: after the first match is removed, the recursive call scans
    /// again from index 0, ending when no match is left.
    /// </summary>
    public void Remove(T item)
    {
        if (!IsLoaded)
            EnsureLoaded();
        var limit = TotalCount;
        for (int i = 0; i < limit; i++)
        {
            if (this[i].Equals(item))
            {
                RemoveAt(i);
                Remove(item);
                return;
            }
        }

    }
    /// <summary>
    /// Deletes one slot by moving later slots down one place; an out-of-range index is ignored
    /// without error.
    /// </summary>
    public void RemoveAt(int index)
    {
        if (!IsLoaded)
            EnsureLoaded();
        var last = TotalCount - 1;
        var target = AddressAt(index);
        if (index < 0 || index > last)
            return;
        if (index < last)
        {
            // With 5 items and index 1, last is 4 and offset 3, so slots 2 to 4 are copied over
            // slots 1 to 3; the old last slot keeps its bytes but lies beyond SecondAddress
            // afterwards.
            var offset = last - index;
            var source = target + CurrentIndex;
            var data = MemoryAccess.Status.ReadDefaultBytes(source, (uint)(offset * CurrentIndex));

            MemoryAccess.Status.WriteBytes(data, target);
        }
        // Items and the memory end are updated together so the loaded list matches memory without
        // a reload.
        Items.RemoveAt(index);
        SecondAddress -= CurrentIndex;
    }
    /// <summary>
    /// The count comes from memory on every read, using the base address and slot width.
    /// </summary>
    public override int TotalCount
    {
        get
        {
            return MemoryAccess.Status.GetListCount(BaseAddress, CurrentIndex);
        }
    }

    /// <summary>
    /// Reads the values stored one after another from FirstAddress, CurrentIndex bytes each.
    /// </summary>
    internal override void EnsureLoaded()
    {
        // A new list replaces Items, so a zero base address or width leaves an empty, loaded list
        // rather than stale items.
        var items = new List<T>();
        if (BaseAddress != (Address)0 && CurrentIndex > 0)
        {
            // MaxItemCount caps how many slots are read, however large the count in memory is.
            int count = Math.Min(TotalCount, MaxItemCount);
            for (int index = 0; index < count; index++)
            {
                items.Add(GetValueOfType(AddressAt(index)));
            }
        }

        Items = items;
        IsLoaded = true;
    }

    private T GetValueOfType(Address address)
    {
        if (itemReader != null)
            return itemReader(address);
        if (typeof(T) == typeof(int))
            return (T)(object)MemoryAccess.Status.ReadInt32(address);
        throw new ArgumentException("Type not allowed");
    }

}
/// <summary>
/// Holds three pointers read from consecutive 4-byte offsets after baseAddress.
/// </summary>
internal class AddressBlock
{
    private Address _primaryAddress;
    private Address _secondaryAddress;
    private Address _tertiaryAddress;
    public Address PrimaryAddress
    {
        get { return _primaryAddress; }
        set { _primaryAddress = value; }
    }
    public Address SecondaryAddress
    {
        get { return _secondaryAddress; }
        set { _secondaryAddress = value; }
    }
    public Address TertiaryAddress
    {
        get { return _tertiaryAddress; }
        set { _tertiaryAddress = value; }
    }


    internal AddressBlock(Address baseAddress, MemoryAccessor manager)
    {
        PrimaryAddress = manager.ReadPointer(baseAddress);
        SecondaryAddress = manager.ReadPointer(baseAddress + 4);
        TertiaryAddress = manager.ReadPointer(baseAddress + 8);
    }
}
/// <summary>
/// Plain holder of an index, a length and an owning chain; nothing is checked on assignment.
/// </summary>
internal class RecordBase2
{
    int _index;
    int _length;
    PointerChain _owner;
    internal virtual int Index
    {
        get { return _index; }
        set { _index = value; }
    }
    internal int Length
    {
        get { return _length; }
        set { _length = value; }
    }
    internal PointerChain Owner
    {
        get { return _owner; }
        set { _owner = value; }
    }

    internal RecordBase2()
    {

    }
}
internal class ExtendedRecord : RecordBase2
{
    int _offsetX;
    int _offsetY;
    int _stride;
    int _slot;
    int _tier;
    int _rank;
    int _level;
    internal int OffsetX
    {
        get { return _offsetX; }
        set { _offsetX = value; }
    }
    internal int OffsetY
    {
        get { return _offsetY; }
        set { _offsetY = value; }
    }
    internal int Stride
    {
        get { return _stride; }
        set { _stride = value; }
    }
    internal int Slot
    {
        get { return _slot; }
        set { _slot = value; }
    }
    internal int Tier
    {
        get { return _tier; }
        set { _tier = value; }
    }
    internal int Rank
    {
        get { return _rank; }
        set { _rank = value; }
    }
    internal int Level
    {
        get { return _level; }
        set { _level = value; }
    }
    /// <summary>
    /// Reading Index on this type throws, even through a RecordBase2 reference, and writes are
    /// discarded.
    /// </summary>
    internal override int Index
    {
        get { throw new Exception("This property should not be used"); }
        set { }
    }
    internal ExtendedRecord() : base()
    {
    }
}
/// <summary>
/// Instance is null until some code assigns it; the protected constructor means only derived types
/// can be created.
/// </summary>
internal abstract class SingletonHolder
{
    static SingletonHolder _instance;
    public static SingletonHolder Instance
    {
        get { return _instance; }
        set { _instance = value; }
    }
    protected SingletonHolder()
    {
    }
}

internal partial class CitySearchProvider : ISearchItemProvider
{
    private readonly IGameEntity _entity;
    /// <summary>
    /// Keeps the entity for later searches; it is stored without a null check.
    /// </summary>
    public CitySearchProvider(IGameEntity entity)
    {
        _entity = entity;
    }
}
internal partial class ClubSearchProvider : ISearchItemProvider
{
    private readonly IGameEntity _entity;
    public ClubSearchProvider(IGameEntity entity)
    {
        _entity = entity;
    }
}
internal partial class ClubListSearchProvider : ISearchItemProvider
{
    private readonly IGameEntity _entity;
    public ClubListSearchProvider(IGameEntity entity)
    {
        _entity = entity;
    }

}
internal partial class LeagueSearchProvider : ISearchItemProvider
{
    private readonly IGameEntity _entity;
    public LeagueSearchProvider(IGameEntity entity)
    {
        _entity = entity;
    }

}
internal partial class ContinentSearchProvider : ISearchItemProvider
{
    private readonly IGameEntity _entity;
    public ContinentSearchProvider(IGameEntity entity)
    {
        _entity = entity;
    }

}
internal partial class InjurySearchProvider : ISearchItemProvider
{
    private readonly IGameEntity _entity;
    public InjurySearchProvider(IGameEntity entity)
    {
        _entity = entity;
    }

}
internal partial class MixedSearchProvider : ISearchItemProvider
{
    /// <summary>
    /// Readonly, so it can be set only by a constructor or field initializer.
    /// </summary>
    private readonly IEnumerable<ISearchItemProvider> _managers;

}
