/// <summary>
/// The list's copy under the name the sponsors and other incomes screen calls it by.
/// </summary>
internal partial class ObjectMemoryList<T>
{
    /// <summary>Adds a copy of item (AllocateNewObject).</summary>
    public void AddCopy(T item) => AllocateNewObject(item);
}
