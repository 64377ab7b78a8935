/// <summary>
/// The texts under the name the official screens use: LocalisationManager.Instance.GetString(xpath)
/// is GetText(xpath).
/// </summary>
internal partial class LanguageText
{
    public static LanguageText Instance { get; } = new LanguageText();

    public string GetString(string xpath) => GetText(xpath);
}
