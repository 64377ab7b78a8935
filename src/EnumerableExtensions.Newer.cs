using System;
using System.Collections.Generic;

/// <summary>
/// ForEach over any sequence, as List&lt;T&gt; has it.
/// </summary>
internal static class EnumerableForEachExtensions
{
    internal static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
    {
        foreach (T item in items)
        {
            action(item);
        }
    }
}
