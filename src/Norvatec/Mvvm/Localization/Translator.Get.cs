namespace Norvatec.Mvvm.Localization {
    public partial class Translator {
        /// <summary>
        /// The text of key, or fallback when the language has none (GetText).
        /// </summary>
        internal static string Get(string key, string fallback, bool useFallback) => GetText(key, fallback, useFallback);

        /// <summary>
        /// The text at an element path ("Contract/Club"), or null when the language has none.
        /// </summary>
        internal static string GetByPath(string path, bool useFallback) => Instance[path];
    }
}
