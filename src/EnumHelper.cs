using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The values of an enum in declaration order, for the screens' pick lists.
/// </summary>
internal static partial class EnumHelper
{
    /// <summary>Every value of T but those given.</summary>
    public static IEnumerable<T> GetValues<T>(params T[] except) where T : struct, Enum =>
        Enum.GetValues<T>().Where(value => !except.Contains(value)).ToList();
}
