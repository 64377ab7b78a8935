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

    /// <summary>GetValues under the name the advanced search's relation criteria call, as a list.</summary>
    public static List<T> GetValuesExcept<T>(params T[] except) where T : struct, Enum => GetValues(except).ToList();
}
