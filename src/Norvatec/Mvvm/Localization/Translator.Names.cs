namespace Norvatec.Mvvm.Localization {
    public partial class Translator {
        /// <summary>The facepack installer's name (Localizer.Translate) for GetText.</summary>
        internal static string Translate(string key, string fallback, bool useFallback) => GetText(key, fallback, useFallback);
    }
}

namespace Norvatec.Mvvm.Localization {
    public partial class Translator {
        /// <summary>
        /// The text of key (an element path, as the indexer reads it), or fallback when the language
        /// has none (GetTranslation); the what's-new screen asks for its texts so.
        /// </summary>
        internal static string GetText(string key, string fallback, bool useFallback) => key.GetTranslation(fallback, useFallback);
    }
}
