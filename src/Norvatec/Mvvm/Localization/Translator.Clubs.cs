namespace Norvatec.Mvvm.Localization {
    public partial class Translator {
        /// <summary>The loans screen's name (Localizer.Translate) for the text at an xpath.</summary>
        internal static string Translate(string xpath) => LanguageText.GetText(xpath);

        internal static string Translate(string xpath, string fallback) => LanguageText.GetTextOrFallback(xpath, fallback);
    }
}
