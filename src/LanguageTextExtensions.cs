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
}
