/// <summary>
/// The texts under the name the relation kind editor uses: lang[xpath] is GetText(xpath).
/// </summary>
internal partial class LanguageText
{
    public string this[string xpath] => GetText(xpath);
}
