using Norvatec.Framework.GameObjects;

internal partial class ArrayManager<T>
{
    /// <summary>The list's own address, under the name the unhappiness list uses.</summary>
    internal Norvatec.Framework.IO.Address Address => BaseAddress;

    /// <summary>Adds a copy of the item to the list; the copy's address, or an invalid one when none was made.</summary>
    internal Norvatec.Framework.IO.Address AddNewItem(T item) => CloneObject(item);
}
