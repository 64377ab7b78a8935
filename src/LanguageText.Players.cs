/// <summary>
/// The texts under the names the player comparison and the career plans use:
/// LanguageManager.Strings.X, LocalizationManager.GetText(xpath, fallback),
/// LocalizationHelper.GetString(key, fallback, true) and Lang.GetLang(key, fallback, true).
/// </summary>
internal partial class LanguageText
{
    public static LanguageStrings Strings { get; } = new LanguageStrings();

    public static string GetText(string xpath, string fallback) => GetTextOrFallback(xpath, fallback);

    /// <summary>The text of an element key ("Roles/Libero"), as GetTranslation reads it.</summary>
    public static string GetString(string key, string fallback, bool useFallback) => key.GetTranslation(fallback, useFallback);

    public static string GetLang(string key, string fallback, bool useFallback) => key.GetTranslation(fallback, useFallback);
}

/// <summary>
/// The texts the player comparison names as properties.
/// </summary>
internal sealed class LanguageStrings
{
    public string Years => LanguageText.GetTextOrFallback("/MainWindow/Common/Years/@Name", "years");

    public string FreePlayer => LanguageText.GetTextOrFallback("/MainWindow/SearchScreen/FreePlayer/@Name", "Free player");

    public string Comparison_SearchPlayer => LanguageText.GetTextOrFallback("/MainWindow/Comparison/SearchPlayer/@Name", "Compare with");

    public string Comparison_SearchPlayerMessage => LanguageText.GetTextOrFallback("/MainWindow/Comparison/SearchPlayerMessage/@Name", "Type the name of the player to compare with");
}
