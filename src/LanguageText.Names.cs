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
