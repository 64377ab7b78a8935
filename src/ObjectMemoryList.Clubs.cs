using Norvatec.Framework.IO;

/// <summary>
/// The list's allocation and release under the names the kit lists and the loans call them by.
/// </summary>
internal partial class ObjectMemoryList<T>
{
    /// <summary>Allocates a copy of item in the list and gives the copy's address.</summary>
    public Address AddNewMember(T item) => AllocateNewObject(item);

    public void RemoveSpecificMember(T item) => Release(item);

    /// <summary>Adds a copy of item (an existing entry serves as the template).</summary>
    public void Add(T item) => AllocateNewObject(item);
}
