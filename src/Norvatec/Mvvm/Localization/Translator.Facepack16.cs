namespace Norvatec.Mvvm.Localization {
    public partial class Translator {
        /// <summary>The facepack installer's name (Localizer.Translate) for GetText.</summary>
        internal static string Translate(string key, string fallback, bool useFallback) => GetText(key, fallback, useFallback);
    }
}
