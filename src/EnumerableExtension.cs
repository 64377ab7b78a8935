using System;
using System.Collections.Generic;

/// <summary>
/// The choices of an enum, as the VAR settings screen lists them.
/// </summary>
internal static class EnumerableExtension
{
    /// <summary>Every value of the enum T, in declaration order (never null).</summary>
    internal static IEnumerable<T> EmptyIfNull<T>() where T : struct, Enum => Enum.GetValues<T>();
}
