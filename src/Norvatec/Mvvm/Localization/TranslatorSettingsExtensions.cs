namespace Norvatec.Mvvm.Localization;

/// <summary>
/// What the general settings ask of the translator: a text with its fallback, and a new language
/// file, both through the program's texts (LanguageText).
/// </summary>
internal static class TranslatorSettingsExtensions
{
    internal static string Translate(this ITranslator translator, string key, string fallback)
        => LanguageText.GetTextOrFallback(key, fallback);

    internal static void LoadFile(this ITranslator translator, string path) => LanguageText.SelectText(path);
}
