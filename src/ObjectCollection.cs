internal partial class ObjectCollection<T> : System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable, IIndexedValues where T : Norvatec.Framework.GameObjects.BaseObject {
    protected IGameEntity Session;
    protected System.Collections.Generic.List<T> Items;
    protected int ElementSize;
    private int capacity;
    /// <summary>
    /// Set by Load, which is not shown here. Every public accessor checks it first, so the list
    /// loads lazily on first use. Reset clears it to force a re-read.
    /// </summary>
    private bool isLoaded;
    private Norvatec.Framework.IO.Address baseAddress;
    public Norvatec.Framework.IO.Address BaseAddress {
        get {
            return baseAddress;
        }
        set {
            baseAddress = value;
        }
    }
    /// <summary>
    /// Reads the Int32 count of used slots, which sits just past the capacity pointer slots.
    /// Example: with capacity 10 and 8-byte pointers, the count is read at BaseAddress + 80.
    /// </summary>
    public int SlotValue {
        get {
            int offset = capacity * Session.Status.PointerSize;
            return Session.Status.ReadInt32(BaseAddress + offset);
        }
    }
    public virtual Norvatec.Framework.IO.Address AllocateObject(T item) {
        return AllocateObject(item, true);
    }
    /// <summary>
    /// Allocates a new slot for the item. When clone is true, the item's ElementSize bytes are
    /// copied into a fresh allocation. When clone is false, the item's own address is stored. Any
    /// exception is logged and the method returns address zero instead of throwing.
    /// </summary>
    public virtual Norvatec.Framework.IO.Address AllocateObject(T item, bool clone) {
        Norvatec.Framework.IO.Address result;
        try {
            if (ElementSize <= 0 && clone)
                throw new System.NotImplementedException("This feature is not implemented");
            if ((object)item == null)
                throw new System.Exception("We need an object to clone");
            // A zero BaseAddress means no slot block exists yet, so the used count is treated as 0
            // rather than read from address zero.
            int used = BaseAddress == (Norvatec.Framework.IO.Address)0 ? 0 : SlotValue;
            if (used == capacity)
                throw new System.Exception("You cannot add more unhappiness motives");
            if (!isLoaded)
                Load();
            if (BaseAddress == (Norvatec.Framework.IO.Address)0) {
                // Sizes the block as capacity pointer slots plus 4 bytes for the Int32 counter.
                // Example: capacity 10 with 8-byte pointers gives 84 bytes.
                uint length = (uint)(capacity * Session.Status.PointerSize + 4);
                Norvatec.Framework.IO.Address slots = Session.Status.Allocate(length);
                if (slots == (Norvatec.Framework.IO.Address)0)
                    throw new System.Exception("Unable to allocate new object");
                BaseAddress = slots;
                // The counter in freshly allocated memory is set to 0 before the first slot is
                // filled.
                SetSlotValue(0);
            }
            Norvatec.Framework.IO.Address address = clone ? Session.Status.Allocate((uint)ElementSize) : item.Address;
            if (address == (Norvatec.Framework.IO.Address)0)
                throw new System.Exception("Unable to allocate new object");
            if (clone) {
                byte[] bytes = Session.Status.ReadBytes(item.Address, (uint)ElementSize);
                Session.Status.WriteBytes(bytes, address);
            }
            // The counter doubles as the index of the next free slot. The pointer is written there
            // first and the counter is raised afterwards.
            int index = SlotValue;
            Session.Status.WriteAddress(address, BaseAddress + index * Session.Status.PointerSize);
            SetSlotValue(index + 1);
            // Reloads so Items picks up the slot just written.
            Load();
            result = address;
        } catch (System.Exception ex) {
            string name = typeof(T).Name;
            FrameworkLog.GeneralLogger.Error(ex, string.Format("Error on AllocateNewObject<{0}>()", name));
            result = (Norvatec.Framework.IO.Address)0;
        }
        return result;
    }
    /// <summary>
    /// Only the in-memory list changes here; nothing is written to the target memory.
    /// </summary>
    public void Add(T item) {
        if (!isLoaded)
            Load();
        Items.Add(item);
    }
    /// <summary>
    /// Overwrites the first slot holding ptr with ptr2 and returns true. It returns false when the
    /// count is 0 or not below capacity, or when no slot matches.
    /// </summary>
    internal bool TryAddAddress(Norvatec.Framework.IO.Address ptr, Norvatec.Framework.IO.Address ptr2) {
        if (!isLoaded)
            Load();
        int count = SlotValue;
        if (count <= 0)
            return false;
        if (count >= capacity)
            return false;
        Norvatec.Framework.IO.Address first = BaseAddress;
        for (int index = 0; index < count; index++) {
            Norvatec.Framework.IO.Address slot = first + Session.Status.PointerSize * index;
            if (Session.Status.ReadAddress(slot) == ptr) {
                Session.Status.WriteAddress(ptr2, slot);
                return true;
            }
        }
        return false;
    }
    internal void Reset() {
        isLoaded = false;
        Load();
    }
    public object ItemAt(int index) {
        if (!isLoaded)
            Load();
        return this[index];
    }
    public System.Collections.Generic.IEnumerator<T> GetEnumerator() {
        if (!isLoaded)
            Load();
        return Items.GetEnumerator();
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
        if (!isLoaded)
            Load();
        return GetEnumerator();
    }
    internal T this[int index] {
        get {
            if (!isLoaded)
                Load();
            return Items[index];
        }
    }
    /// <summary>
    /// Writes the counter at the same position SlotValue reads it: just after the capacity pointer
    /// slots.
    /// </summary>
    private void SetSlotValue(int value) {
        Session.Status.WriteInt32(value, this.BaseAddress + capacity * Session.Status.PointerSize);
    }
}
internal partial class ClonedObjectCollection<T> : MemoryBackedList<T> where T : Norvatec.Framework.GameObjects.BaseObject {
    /// <summary>
    /// Filled only outside the code shown here; GetMappedAddress reads from it.
    /// </summary>
    private System.Collections.Generic.Dictionary<Norvatec.Framework.IO.Address, Norvatec.Framework.IO.Address> addressMap;
    internal ClonedObjectCollection(Norvatec.Framework.IO.Address ptr, int length, IGameEntity map) : base(ptr, length, map) {
        this.addressMap = new System.Collections.Generic.Dictionary<Norvatec.Framework.IO.Address, Norvatec.Framework.IO.Address>();
    }
    public override int Count {
        get {
            // Returns 0 without reading TotalCount when there is no BaseAddress.
            if (BaseAddress == (Norvatec.Framework.IO.Address)0)
                return 0;
            return this.TotalCount;
        }
    }
    internal Norvatec.Framework.IO.Address GetAddressAt(int index) {
        // CurrentIndex serves as the element stride. Example: index 2 with a stride of 16 gives
        // FirstAddress + 32.
        return FirstAddress + CurrentIndex * index;
    }
    /// <summary>
    /// Appends a byte copy of the item to the contiguous array starting at FirstAddress. It returns
    /// the new element's address, or zero after logging any exception.
    /// </summary>
    public Norvatec.Framework.IO.Address CloneObject(T item) {
        Norvatec.Framework.IO.Address result;
        try {
            if (CurrentIndex <= 0)
                throw new System.NotImplementedException("This feature is not implemented");
            if ((object)item == null)
                throw new System.Exception("We need an object to clone");
            if (!IsLoaded)
                this.EnsureLoaded();
            // A null Items list is taken as an empty array.
            int count = Items != null ? TotalCount : 0;
            int newCount = count + 1;
            byte[] bytes = MemoryAccess.Status.ReadBytes(item.Address, (uint)CurrentIndex);
            Norvatec.Framework.IO.Address target;
            // Equal SecondAddress and ThirdAddress are treated as a full array. The array is then
            // moved to a new block sized for exactly one more element. Example: with 3 elements of
            // 16 bytes, 64 bytes are allocated, 48 are copied, and the clone goes at block + 48.
            // Both end addresses become block + 64, so the next clone moves the array again.
            if (SecondAddress == ThirdAddress) {
                Norvatec.Framework.IO.Address block = MemoryAccess.Status.Allocate((uint)(newCount * CurrentIndex));
                if (block == (Norvatec.Framework.IO.Address)0)
                    throw new System.Exception("Unable to allocate new object");
                byte[] existing = MemoryAccess.Status.ReadBytes(FirstAddress, (uint)(count * CurrentIndex));
                target = block + count * CurrentIndex;
                MemoryAccess.Status.WriteBytes(existing, block);
                // Called with the old start, the new start and the element count after the
                // existing bytes have been copied, before FirstAddress is switched.
                MapMovedAddresses(FirstAddress, block, count);
                MemoryAccess.Status.WriteBytes(bytes, target);
                FirstAddress = block;
                SecondAddress = block + newCount * CurrentIndex;
                ThirdAddress = block + newCount * CurrentIndex;
            } else {
                // When there is room, the clone is written at SecondAddress, which then moves
                // forward by one stride.
                target = SecondAddress;
                MemoryAccess.Status.WriteBytes(bytes, target);
                SecondAddress = SecondAddress + CurrentIndex;
            }
            // Reloads so Items reflects the new element.
            this.EnsureLoaded();
            result = target;
        } catch (System.Exception ex) {
            string name = typeof(T).Name;
            FrameworkLog.GeneralLogger.Error(ex, string.Format("Error on AllocateNewObject<{0}>()", name));
            result = (Norvatec.Framework.IO.Address)0;
        }
        return result;
    }
    /// <summary>
    /// Finds the element whose slot address equals item.Address. It closes the gap by shifting
    /// later elements down one stride, then shrinks SecondAddress. Example: removing index 0 of 3
    /// copies 2 strides of bytes from slot + stride onto slot.
    /// </summary>
    public bool Remove(T item) {
        if ((object)item == null)
            return false;
        if (!IsLoaded)
            this.EnsureLoaded();
        int last = TotalCount - 1;
        Norvatec.Framework.IO.Address target = item.Address;
        for (int index = 0; index <= last; index++) {
            Norvatec.Framework.IO.Address slot = FirstAddress + index * CurrentIndex;
            if (slot == target) {
                // The last element needs no shift; only the end address moves back.
                if (index < last) {
                    Norvatec.Framework.IO.Address next = slot + CurrentIndex;
                    byte[] rest = MemoryAccess.Status.ReadBytes(next, (uint)((last - index) * CurrentIndex));
                    MemoryAccess.Status.WriteBytes(rest, slot);
                }
                Items.Remove(item);
                SecondAddress = SecondAddress - CurrentIndex;
                return true;
            }
        }
        return false;
    }
    public override int TotalCount {
        get {
            return MemoryAccess.Status.ReadCount(BaseAddress, CurrentIndex);
        }
    }
    public System.Nullable<Norvatec.Framework.IO.Address> GetMappedAddress(Norvatec.Framework.IO.Address address) {
        Norvatec.Framework.IO.Address original;
        // Returns the stored value for the address, or null when the address has no entry.
        if (addressMap.TryGetValue(address, out original))
            return original;
        return null;
    }
}
internal class PlayerCollection : ObjectMemoryList<Norvatec.Framework.GameObjects.Player> {
    private NativeLayout layout;
    private OffsetSetWide offsets;
    internal PlayerCollection(NativeLayout layout, OffsetSetWide offsets, Norvatec.Framework.IO.Address ptr, int length, IGameEntity session)
        : base(ptr, length, session) {
        this.layout = layout;
        this.offsets = offsets;
        // Unlike the lazy collections above, this one loads as soon as it is constructed.
        this.EnsureLoaded();
    }
}
