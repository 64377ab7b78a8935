/// <summary>
/// The texts under the name the relation kind editor uses: lang[xpath] is GetText(xpath).
/// </summary>
internal partial class LanguageText
{
    public string this[string xpath] => GetText(xpath);
}

/// <summary>
/// The texts under the name the official screens use: LocalisationManager.Instance.GetString(xpath)
/// is GetText(xpath).
/// </summary>
internal partial class LanguageText
{
    public static LanguageText Instance { get; } = new LanguageText();

    public string GetString(string xpath) => GetText(xpath);
}

/// <summary>
/// The texts under the name the staff knowledge list uses: Label.Get(xpath) is GetText(xpath).
/// </summary>
internal partial class LanguageText
{
    public static string Get(string xpath) => GetText(xpath);
}

/// <summary>
/// The texts under the name the supporters screens use:
/// LocalisationManager.Instance.GetUiString(key, fallback) is GetTextOrFallback(key, fallback).
/// </summary>
internal partial class LanguageText
{
    public string GetUiString(string key, string fallback) => GetTextOrFallback(key, fallback);
}

/// <summary>
/// The texts under the name the club vision uses: Application.GetMessage(xpath) is GetText(xpath).
/// </summary>
internal partial class LanguageText
{
    public static string GetMessage(string xpath) => GetText(xpath);
}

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
