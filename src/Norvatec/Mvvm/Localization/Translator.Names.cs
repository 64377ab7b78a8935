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

namespace Norvatec.Mvvm.Localization {
    public partial class Translator {
        /// <summary>The loans screen's name (Localizer.Translate) for the text at an xpath.</summary>
        internal static string Translate(string xpath) => LanguageText.GetText(xpath);

        internal static string Translate(string xpath, string fallback) => LanguageText.GetTextOrFallback(xpath, fallback);
    }
}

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
