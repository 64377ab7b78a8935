using Norvatec.Mvvm.Localization;

/// <summary>
/// A text by its element path (the Translator's lookup, as markup's loc:Translate does), for the
/// user account's "Common/ERROR".GetTranslation("Error", true).
/// </summary>
internal static class LanguageTextExtensions
{
    /// <summary>
    /// The text of key, or fallback when the language has none. The third argument is taken as
    /// the callers pass it (true almost everywhere); what it chose cannot be told from them, and a
    /// missing text gives the fallback either way.
    /// </summary>
    internal static string GetTranslation(this string key, string fallback, bool useFallback)
    {
        return Translator.Instance[key] ?? fallback;
    }

    /// <summary>
    /// The finance history rows' name for GetTranslation.
    /// </summary>
    internal static string GetTranslationWithFallback(this string key, string fallback, bool useFallback) => key.GetTranslation(fallback, useFallback);

    /// <summary>
    /// The sponsors and other incomes screen's names for the text at an xpath
    /// ("xpath".Translate(), "xpath".GetTranslationWithFallback(fallback)).
    /// </summary>
    internal static string Translate(this string xpath) => LanguageText.GetText(xpath);

    internal static string GetTranslationWithFallback(this string xpath, string fallback) => LanguageText.GetTextOrFallback(xpath, fallback);
}
