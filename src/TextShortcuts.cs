/// <summary>
/// The texts under the short name the competition stages call unqualified (Tr), through
/// <c>global using static</c>: a path that starts with "/" is an xpath of the language document
/// (LanguageText), any other an element key ("Common/Days") as Translator reads it.
/// </summary>
internal static class TextShortcuts
{
    internal static string Tr(string key) => LanguageText.GetText(key);

    internal static string Tr(string key, string fallback) => Tr(key, fallback, true);

    internal static string Tr(string key, string fallback, bool useFallback) =>
        key.StartsWith("/")
            ? LanguageText.GetTextOrFallback(key, fallback)
            : Norvatec.Mvvm.Localization.Translator.GetText(key, fallback, useFallback);
}
