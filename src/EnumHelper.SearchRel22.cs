using System;
using System.Collections.Generic;
using System.Linq;

internal static partial class EnumHelper
{
    /// <summary>GetValues under the name the advanced search's relation criteria call, as a list.</summary>
    public static List<T> GetValuesExcept<T>(params T[] except) where T : struct, Enum => GetValues(except).ToList();
}
