namespace Norvatec.Mvvm.Localization {
    /// <summary>
    /// The texts under the names the competition stages ask for them by: an element key
    /// ("Ties/GameNumber") is looked up as GetText does, with the fallback when the language has
    /// none.
    /// </summary>
    public partial class Translator {
        internal static string GetTranslatedString(string key, string fallback, bool useFallback) => GetText(key, fallback, useFallback);

        internal static string GetString(string key, string fallback, bool useDefault) => GetText(key, fallback, useDefault);

        internal static string Get(string key, string fallback) => GetText(key, fallback, true);
    }
}
