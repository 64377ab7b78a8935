using System;
using System.Collections;
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal abstract partial class MemoryBackedList<T> : IEnumerable<T>, IEnumerable, IIndexedValues
{
    /// <summary>
    /// Filled lazily: readers call EnsureLoaded first, which in this base class only sets IsLoaded.
    /// </summary>
    protected List<T> Items;

    public Norvatec.Framework.IO.Address BaseAddress { get; set; }

    public virtual Norvatec.Framework.IO.Address FirstAddress
    {
        get
        {
            // Read from game memory once and then cached. Later reads return the cached value
            // until the setter replaces it.
            if (firstAddressCache == null)
            {
                firstAddressCache = MemoryAccess.Status.dzm(BaseAddress);
            }

            return firstAddressCache.Value;
        }
        set
        {
            // Written to game memory first, then cached, so the getter returns the value just
            // written.
            MemoryAccess.Status.eaq(value, BaseAddress);
            firstAddressCache = value;
        }
    }

    public virtual Norvatec.Framework.IO.Address SecondAddress
    {
        get
        {
            if (secondAddressCache == null)
            {
                // The three address slots are lwz apart from BaseAddress, at offsets 0, lwz and
                // lwz * 2.
                secondAddressCache = MemoryAccess.Status.dzm(BaseAddress + MemoryAccess.Status.lwz);
            }

            return secondAddressCache.Value;
        }
        set
        {
            MemoryAccess.Status.eaq(value, BaseAddress + MemoryAccess.Status.lwz);
            secondAddressCache = value;
        }
    }

    public virtual Norvatec.Framework.IO.Address ThirdAddress
    {
        get
        {
            if (thirdAddressCache == null)
            {
                thirdAddressCache = MemoryAccess.Status.dzm(BaseAddress + MemoryAccess.Status.lwz * 2);
            }

            return thirdAddressCache.Value;
        }
        set
        {
            MemoryAccess.Status.eaq(value, BaseAddress + MemoryAccess.Status.lwz * 2);
            thirdAddressCache = value;
        }
    }

    protected MemoryBackedList(int index, IGameEntity memoryAccess)
    {
        Items = new List<T>();
        CurrentIndex = index;
        MemoryAccess = memoryAccess;
    }

    protected MemoryBackedList(Norvatec.Framework.IO.Address address, int index, IGameEntity memoryAccess) : this(index, memoryAccess)
    {
        hei(address);
    }

    internal T this[int index]
    {
        get
        {
            if (!IsLoaded)
            {
                EnsureLoaded();
            }

            // The index is not range-checked here; List<T> throws outside 0..Count-1.
            return Items[index];
        }
    }

    /// <summary>
    /// Neither count triggers loading, so both read 0 before anything has loaded or been added.
    /// </summary>
    public virtual int Count => Items.Count;

    public virtual int TotalCount => Items.Count;

    public void AddItem(T item)
    {
        if (!IsLoaded)
        {
            EnsureLoaded();
        }

        Items.Add(item);
    }

    public IEnumerator<T> GetEnumerator()
    {
        if (!IsLoaded)
        {
            EnsureLoaded();
        }

        return (IEnumerator<T>)Items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        if (!IsLoaded)
        {
            EnsureLoaded();
        }

        return GetEnumerator();
    }

    public T FindItem(Predicate<T> match)
    {
        if (!IsLoaded)
        {
            EnsureLoaded();
        }

        // Returns default(T) when nothing matches.
        return Items.Find(match);
    }

    public List<T> FindAllItems(Predicate<T> match)
    {
        if (!IsLoaded)
        {
            EnsureLoaded();
        }

        return Items.FindAll(match);
    }

    public void ForEachItem(Action<T> action)
    {
        if (!IsLoaded)
        {
            EnsureLoaded();
        }

        Items.ForEach(action);
    }

    public bool ContainsItem(Predicate<T> match)
    {
        if (!IsLoaded)
        {
            EnsureLoaded();
        }

        return Items.Exists(match);
    }

    public virtual void CopyFirstToSecond()
    {
        // Goes through both setters, so the value is also written to game memory.
        SecondAddress = FirstAddress;
    }

    internal virtual void EnsureLoaded()
    {
        IsLoaded = true;
    }

    public object ItemAt(int index)
    {
        return this[index];
    }

    protected static int MaxItemCount = 1000000;

    protected int CurrentIndex = -1;

    protected IGameEntity MemoryAccess;

    protected bool IsLoaded;

    private Norvatec.Framework.IO.Address? firstAddressCache;

    private Norvatec.Framework.IO.Address? secondAddressCache;

    private Norvatec.Framework.IO.Address? thirdAddressCache;
}
