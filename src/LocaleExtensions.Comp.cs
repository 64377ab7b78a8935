using System;
using System.Globalization;

internal static partial class LocaleExtensions
{
    /// <summary>
    /// The interface text at this key, or fallback when the language has none (as Locale).
    /// </summary>
    public static string IfNoValue(this string key, string fallback) => key.Locale(fallback);

    /// <summary>
    /// The text key that a category gives an entry: the category followed by the entry's path, so
    /// "Team" and "Presets/Top Form" give "TeamPresets/Top Form".
    /// </summary>
    public static T As<T>(this string category, string path) =>
        (T)Convert.ChangeType(category + path, typeof(T), CultureInfo.InvariantCulture);
}
