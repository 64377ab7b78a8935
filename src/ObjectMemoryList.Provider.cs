using Norvatec.Framework.IO;

internal partial class ObjectMemoryList<T>
{
    /// <summary>
    /// The game context the list reads through, under the name the contract panels use for an
    /// object's (BaseObject.GameContext).
    /// </summary>
    internal GameContext GameContext => MemoryAccess as GameContext;

    /// <summary>
    /// Adds to the list a copy of the item (AllocateNewObject). A list made without a record size
    /// (a ListManager) copies the item's whole memory block, as large as the game's allocator
    /// keeps before it (CalculateObjectSize). The copy's address, or 0 when none was made.
    /// </summary>
    internal Address Provider(T item)
    {
        if (CurrentIndex <= 0 && item != null)
        {
            CurrentIndex = item.CalculateObjectSize();
        }

        return AllocateNewObject(item);
    }
}
