using System;
using System.Collections.Generic;
using Norvatec.Framework.IO;

internal partial class ObjectCollection<T>
{
    /// <summary>
    /// A table of up to capacity pointers at baseAddress, followed by the Int32 count of the slots
    /// in use; each pointer leads to an object of elementSize bytes.
    /// </summary>
    internal ObjectCollection(Address baseAddress, int elementSize, int capacity, IGameEntity session)
    {
        BaseAddress = baseAddress;
        ElementSize = elementSize;
        this.capacity = capacity;
        Session = session;
        Items = new List<T>();
    }

    public int Count
    {
        get
        {
            if (!isLoaded)
                Load();
            return Items.Count;
        }
    }

    public int Size => Count;

    /// <summary>
    /// Reads the objects of the used slots; an unset table holds none.
    /// </summary>
    private void Load()
    {
        var items = new List<T>();
        if (BaseAddress != (Address)0)
        {
            int used = Math.Min(SlotValue, capacity);
            for (int index = 0; index < used; index++)
            {
                Address address = Session.Status.ReadAddress(BaseAddress + index * Session.Status.PointerSize);
                items.Add((T)Activator.CreateInstance(typeof(T), address, Session));
            }
        }

        Items = items;
        isLoaded = true;
    }
}

internal partial class ClonedObjectCollection<T>
{
    /// <summary>
    /// Records where each of count elements went when the storage moved from oldFirst to newFirst.
    /// </summary>
    private void MapMovedAddresses(Address oldFirst, Address newFirst, int count)
    {
        addressMap ??= new Dictionary<Address, Address>();
        for (int index = 0; index < count; index++)
        {
            addressMap[oldFirst + index * CurrentIndex] = newFirst + index * CurrentIndex;
        }
    }
}

internal partial class ClonedObjectCollection<T>
{
    /// <summary>
    /// Reads the elements stored one after another from FirstAddress, CurrentIndex bytes each.
    /// </summary>
    internal override void EnsureLoaded()
    {
        var items = new List<T>();
        if (BaseAddress != (Address)0 && CurrentIndex > 0)
        {
            int count = Math.Min(TotalCount, MaxCount);
            for (int index = 0; index < count; index++)
            {
                items.Add(CreateItem(FirstAddress + index * CurrentIndex));
            }
        }

        Items = items;
        IsLoaded = true;
    }

    protected virtual int MaxCount => MaxItemCount;
}
