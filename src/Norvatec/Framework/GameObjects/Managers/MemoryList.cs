using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects;

/// <summary>
/// A pointer array of game objects whose header (three pointers: start, end of the used slots, end
/// of capacity) lies at the given offset from the given address; the item maker turns each stored
/// pointer into its object, and a pointer it makes nothing of is left out. The list is itself an
/// object in game memory, so a memory manager's pool can hold it.
/// </summary>
internal class MemoryList<T> : GameObjectCollection<T>, GameObject where T : BaseObject
{
    internal MemoryList(Address address, int offset, GameContext gameContext, Func<Address, T> itemMaker)
        : base(address, offset, gameContext, itemMaker)
    {
    }

    /// <summary>
    /// Reads at most maxItems pointers (all of them when it is 0); the item maker is also given
    /// each item's index and the number of items read.
    /// </summary>
    internal MemoryList(Address address, int offset, int maxItems, GameContext gameContext, Func<Address, int, int, T> itemMaker)
        : base(address, offset, gameContext, null)
    {
        this.maxItems = maxItems;
        indexedItemMaker = itemMaker;
    }

    private readonly int maxItems;

    private readonly Func<Address, int, int, T> indexedItemMaker;

    public Address MemoryAddress => BaseAddress;

    internal override void EnsureLoaded()
    {
        if (indexedItemMaker == null)
        {
            base.EnsureLoaded();
            return;
        }

        Items.Clear();
        if (BaseAddress != (Address)0)
        {
            List<Address> pointers = ReadPointers();
            if (maxItems > 0 && pointers.Count > maxItems)
            {
                pointers = pointers.GetRange(0, maxItems);
            }

            for (int index = 0; index < pointers.Count; index++)
            {
                T item = indexedItemMaker(pointers[index], index, pointers.Count);
                if (item != null)
                {
                    Items.Add(item);
                }
            }
        }

        IsLoaded = true;
    }

    public override int Count
    {
        get
        {
            int count = base.Count;
            return maxItems > 0 && !IsLoaded ? Math.Min(count, maxItems) : count;
        }
    }

    /// <summary>
    /// No slot is in use.
    /// </summary>
    internal bool IsEmpty() => Count == 0;

    /// <summary>
    /// The header is one of an array: its start is a valid pointer and its three addresses come in
    /// order.
    /// </summary>
    internal bool IsValid()
    {
        Address first = FirstAddress;
        return first.IsValidPointer() && first <= SecondAddress && SecondAddress <= ThirdAddress;
    }
}
