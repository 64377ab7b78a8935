using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

/// <summary>
/// Mirrors a pointer array whose header holds FirstAddress (start), SecondAddress (end of used
/// slots) and ThirdAddress (end of capacity).
/// </summary>
internal partial class ObjectMemoryList<T> : MemoryBackedList<T> where T : BaseObject
{
    internal ObjectMemoryList(Address address, int size, IGameEntity entity) : base(address, size, entity)
    {
    }

    public override int Count
    {
        get
        {
            // A zero base address means no array exists yet, so the list counts as empty.
            if (BaseAddress == (Address)0)
            {
                return 0;
            }
            if (IsLoaded)
            {
                return Items.Count;
            }
            int total = TotalCount;
            // A count at or above MaxItemCount is reported as empty rather than trusted.
            if (total >= MaxItemCount)
            {
                return 0;
            }
            return total;
        }
    }

    public override int TotalCount
    {
        get
        {
            return MemoryAccess.Status.ReadCount(BaseAddress, MemoryAccess.Status.PointerSize);
        }
    }

    public virtual void Release(T item)
    {
        if (item == null)
        {
            return;
        }
        if (!IsLoaded)
        {
            EnsureLoaded();
        }

        // Entries match by address; if none matches, memory and Items stay unchanged.
        int last = TotalCount - 1;
        Address address = item.Address;
        int pointerSize = MemoryAccess.Status.PointerSize;

        for (int index = 0; index <= last; index++)
        {
            Address slot = FirstAddress + index * pointerSize;
            if (MemoryAccess.Status.ReadPointer(slot) != address)
            {
                continue;
            }

            // move the following entries one slot down
            if (index < last)
            {
                // With five entries and a match at index 1, three pointers are copied one slot
                // down over the match.
                byte[] rest = MemoryAccess.Status.ReadBytes(slot + pointerSize, (uint)((last - index) * pointerSize));
                MemoryAccess.Status.WriteBytes(rest, slot);
            }
            Items.Remove(item);
            // The end moves back one slot, so the last slot, now a duplicate, falls outside the
            // used range.
            SecondAddress = SecondAddress - pointerSize;
            return;
        }
    }

    public virtual Address AllocateNewObject(T item)
    {
        return AllocateNewObject(item, true);
    }

    public virtual Address AllocateNewObject(T item, bool clone)
    {
        Address result;
        try
        {
            // CurrentIndex is the byte size copied for a clone, so cloning needs it positive.
            if (CurrentIndex <= 0 & clone)
            {
                throw new NotSupportedException("This feature is not implemented");
            }
            if (item == null)
            {
                throw new Exception("We need an object to clone");
            }

            int pointerSize = MemoryAccess.Status.PointerSize;

            if (BaseAddress == (Address)0)
            {
                // One pointer each for FirstAddress, SecondAddress and ThirdAddress.
                Address header = MemoryAccess.Status.Allocate((uint)(3 * pointerSize));
                if (header == (Address)0)
                {
                    throw new Exception("Unable to allocate new object");
                }
                SetBaseAddress(header);
            }

            // Reload when Items differs from memory, so the pointers read below are current.
            if (!IsLoaded || TotalCount != Items.Count)
            {
                EnsureLoaded();
            }

            List<Address> pointers = ReadPointers();
            int newCount = (pointers != null ? pointers.Count : 0) + 1;

            Address objectAddress = clone
                ? MemoryAccess.Status.Allocate((uint)CurrentIndex)
                : item.Address;
            if (objectAddress == (Address)0)
            {
                throw new Exception("Unable to allocate new object");
            }

            if (clone)
            {
                byte[] data = MemoryAccess.Status.ReadBytes(item.Address, (uint)CurrentIndex);
                MemoryAccess.Status.WriteBytes(data, objectAddress);
            }

            if (SecondAddress == ThirdAddress)
            {
                // no free capacity left, so the pointer array is rebuilt
                Address buffer = MemoryAccess.Status.Allocate((uint)(newCount * pointerSize));
                if (buffer == (Address)0)
                {
                    throw new Exception("Unable to allocate new object");
                }

                List<Address> entries = pointers.ToList();
                entries.Add(objectAddress);
                // The new buffer has exactly newCount slots, so the next add grows again. On
                // 64-bit with three entries it is 4 × 8 = 32 bytes, and both end markers sit at
                // buffer + 32.
                byte[] bytes = new byte[entries.Count * pointerSize];
                // Element width must equal PointerSize so the copy fills exactly bytes.Length.
                if (MemoryAccess.Status.Platform.Is32Bit)
                {
                    Buffer.BlockCopy(entries.Select(entry => entry.ToInt32()).ToArray(), 0, bytes, 0, bytes.Length);
                }
                else
                {
                    Buffer.BlockCopy(entries.Select(entry => entry.ToInt64()).ToArray(), 0, bytes, 0, bytes.Length);
                }
                MemoryAccess.Status.WriteBytes(bytes, buffer);

                FirstAddress = buffer;
                SecondAddress = buffer + newCount * pointerSize;
                ThirdAddress = buffer + newCount * pointerSize;
            }
            else
            {
                // Spare capacity exists, so the pointer goes into the first free slot.
                MemoryAccess.Status.WritePointer(objectAddress, SecondAddress);
                SecondAddress = SecondAddress + pointerSize;
            }

            EnsureLoaded();
            result = objectAddress;
        }
        catch (Exception ex)
        {
            // Failures are logged and returned as a zero address instead of thrown.
            string typeName = typeof(T).Name;
            FrameworkLog.GeneralLogger.Error(ex, string.Format("Error on AllocateNewObject<{0}>()", typeName));
            result = (Address)0;
        }
        return result;
    }

    internal bool TryFindSlot(Address address, Address replacement)
    {
        int count = TotalCount;
        if (count <= 0)
        {
            return false;
        }
        // Same bound as Count; an out-of-range count is not scanned.
        if (count >= MaxItemCount)
        {
            return false;
        }

        // Only the first matching slot is replaced.
        Address first = MemoryAccess.Status.ReadPointer(BaseAddress);
        for (int index = 0; index < count; index++)
        {
            Address slot = first + MemoryAccess.Status.PointerSize * index;
            if (MemoryAccess.Status.ReadPointer(slot) == address)
            {
                MemoryAccess.Status.WritePointer(replacement, slot);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Reads the objects that the used slots point to.
    /// </summary>
    internal override void EnsureLoaded()
    {
        var items = new List<T>();
        if (BaseAddress != (Address)0 && TotalCount < MaxItemCount)
        {
            foreach (Address pointer in ReadPointers())
            {
                T item = CreateItem(pointer);
                if (item != null)
                {
                    items.Add(item);
                }
            }
        }

        Items = items;
        IsLoaded = true;
    }

    internal override void Reload()
    {
        // Clearing IsLoaded first forces a fresh load from memory.
        IsLoaded = false;
        EnsureLoaded();
    }
}
