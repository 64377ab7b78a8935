using System;
using System.Collections.Generic;

internal abstract partial class MemoryBackedList<T>
{
    /// <summary>
    /// The items that match, in list order (as FindAllItems).
    /// </summary>
    public List<T> FindAll(Predicate<T> match) => FindAllItems(match);
}
