internal partial class ClonedObjectCollection<T>
{
    /// <summary>
    /// Adds to the list a copy of the item's record (as CloneObject).
    /// </summary>
    public void Add(T item) => CloneObject(item);
}
