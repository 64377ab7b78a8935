using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal partial class ObjectMemoryList<T>
{
    /// <summary>
    /// Takes the item out of the list (as Release).
    /// </summary>
    public void Remove(T item) => Release(item);
}

internal static class PlayersTreatmentInfoListExtensions
{
    /// <summary>
    /// Adds to a nation's treated-as list a new entry copied from the given one (as
    /// AllocateNewObject); the address of the new entry, or 0 when none could be made.
    /// </summary>
    internal static Address AddTreatedAs(this ObjectMemoryList<PlayersTreatmentInfo> list, PlayersTreatmentInfo item) => list.AllocateNewObject(item);
}
