using Norvatec.Framework.IO;

/// <summary>
/// The list's allocation and release under the names the kit lists, the loans and the sponsors call them by.
/// </summary>
internal partial class ObjectMemoryList<T>
{
    /// <summary>Allocates a copy of item in the list and gives the copy's address.</summary>
    public Address AddNewMember(T item) => AllocateNewObject(item);

    public void RemoveSpecificMember(T item) => Release(item);

    /// <summary>Adds a copy of item (an existing entry serves as the template).</summary>
    public void Add(T item) => AllocateNewObject(item);

    /// <summary>The sponsors and other incomes screen's name for Add.</summary>
    public void AddCopy(T item) => AllocateNewObject(item);
}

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
