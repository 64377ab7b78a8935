using System;
using Norvatec.Mvvm.Localization;

/// <summary>
/// Reads an interface text by its key, with the text to show when the language has none.
/// </summary>
internal static partial class LocaleExtensions
{
    public static string Locale(this string key, string fallback) => Translator.Instance[key] ?? fallback;

    public static string Locale(this string key, Func<string> fallback) => Translator.Instance[key] ?? fallback();
}
