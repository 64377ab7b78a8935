/*
 * Wraps a fixed-layout pool header in another process's memory at MemoryAddress, and reads and
 * writes its fields through GameContext.GameProcess at fixed byte offsets. IsValid checks the
 * header's class size and name against the values given to the constructor. BelongsToPool walks
 * the pool's slot blocks, stepping by the entry class size, to test whether an item's address is
 * the start of an entry. Dispose clears GameContext, so any header access after it throws on the
 * null context.
 */
using System;
using System.Collections.Generic;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Managers
{
    internal partial class MemoryManager<T> : IDisposable where T : GameObject
    {
        private const int POOL_NAME_OFFSET = 0;
        /// <summary>
        /// The slot list head begins 16 bytes past the name offset, at byte 16 of the header.
        /// </summary>
        private const int POOL_HEAD_OFFSET = POOL_NAME_OFFSET + 16;
        private const int POOL_START_OFFSET = 40;
        private const int POOL_MAX_ITEMS_OFFSET = 48; //Available number of items
        private const int POOL_CURRENT_ITEMS_OFFSET =52; 
        private const int POOL_ENTRY_CLASS_SIZE_OFFSET =56;
        private const int POOL_CHILD_CLASS_SIZE_OFFSET = 60;

        protected Address MemoryAddress { get; set; }
        protected GameContext GameContext { get; private set; }

        private readonly string _expectedName;
        private readonly int _expectedClassSize;

        public MemoryManager(Address memoryAddress, GameContext gameContext, string expectedName, int expectedClassSize)
        {
            GameContext = gameContext;
            MemoryAddress = memoryAddress;
            _expectedName = expectedName;
            _expectedClassSize = expectedClassSize;
        }

        /// <summary>
        /// True if pool is valid, False otherwise
        /// List contains the list of what is not valid
        /// </summary>
        internal (bool, List<string>) IsValid()
        {
            var result = true;
            var msg = new List<string>();

            // Name is read once up front, because every property here re-reads process memory each
            // time it is accessed.
            var name = Name;

            if (ClassSize != _expectedClassSize)
            {
                msg.Add("size mismatch");
                // Both checks always run, so msg collects every mismatch: a wrong size and a wrong
                // name together give two entries.
                result &= false;
            }

#pragma warning disable CA1305 // Specify IFormatProvider
            if (!name.Equals(_expectedName, StringComparison.InvariantCulture))
            {
                msg.Add("name mismatch - " + name);
                result &= false;
            }
#pragma warning restore CA1305 // Specify IFormatProvider

            return (result, msg);
        }

        /// <summary>
        /// A new enumerable over the slot list, starting at the head field, is built on each
        /// access.
        /// </summary>
        protected AvailablePoolItem<BaseObject> PoolSlot => new AvailablePoolItem<BaseObject>(MemoryAddress + POOL_HEAD_OFFSET, 0, GameContext, null);

        public string Name => GameContext.GameProcess.ReadString(MemoryAddress + POOL_NAME_OFFSET, true, true);

        public Address FirstEmptyAddressFromPool
        {
            get => GameContext.GameProcess.ReadPointer(MemoryAddress + POOL_START_OFFSET);
            set => GameContext.GameProcess.WritePointer(value, MemoryAddress + POOL_START_OFFSET);
        }

        public int NumberOfAvailableItemsOnPool
        {
            get => GameContext.GameProcess.ReadInt32(MemoryAddress + POOL_MAX_ITEMS_OFFSET);
            set => GameContext.GameProcess.WriteInt32(value, MemoryAddress + POOL_MAX_ITEMS_OFFSET);
        }

        public int NumberOfItemsInUse
        {
            get => GameContext.GameProcess.ReadInt32(MemoryAddress + POOL_CURRENT_ITEMS_OFFSET);
            set => GameContext.GameProcess.WriteInt32(value, MemoryAddress + POOL_CURRENT_ITEMS_OFFSET);
        }

        public int ChildClassSize
        {
            get => GameContext.GameProcess.ReadInt32(MemoryAddress + POOL_CHILD_CLASS_SIZE_OFFSET);
            set => GameContext.GameProcess.WriteInt32(value, MemoryAddress + POOL_CHILD_CLASS_SIZE_OFFSET);
        }

        public int ClassSize => GameContext.GameProcess.ReadInt32(MemoryAddress + POOL_ENTRY_CLASS_SIZE_OFFSET);

        public bool BelongsToPool(T item)
        {
            var itemCount = 0;
            var size = ClassSize;
            // The scan is capped at free plus in-use entries; for example, 10 free and 6 in use
            // allow at most 16 entries, counted across all blocks rather than per block.
            var numberOfItems = NumberOfAvailableItemsOnPool + NumberOfItemsInUse;
            var itemAddress = item.MemoryAddress;

            foreach (var it in PoolSlot)
            {
                var currentAddress = it.MemoryAddress;
                // itemCount is not reset for each block, so once the cap is reached, later blocks
                // are not scanned.
                for (var offset = 0; itemCount < numberOfItems; offset += size)
                {
                    var t = currentAddress + offset;
                    var availableAddress = GameContext.GameProcess.ReadPointer(t);
                    // A match needs the item's address to equal an entry start exactly; an address
                    // inside an entry does not count.
                    if (t == itemAddress)
                    {
                        return true;
                    }

                    // A zero pointer at an entry start ends the scan of this block, but the
                    // address comparison runs first, so an item whose first pointer is zero still
                    // matches.
                    if (availableAddress == Address.Zero)
                    {
                        break;
                    }

                    itemCount++;
                }
            }

            return false;
        }

        protected LinkedListItem GetFirstEmptyObjectOnPool()
        {
            var addr = FirstEmptyAddressFromPool;

            // Returns null when the free-list head fails IsValidPointer, so callers must handle an
            // empty or unreadable free list.
            return addr.IsValidPointer() ? new LinkedListItem(addr, GameContext) : null;
        }

        public void Dispose()
        {
            // Only the reference is dropped; the process memory itself is left untouched.
            GameContext = null;
        }
    }
}
