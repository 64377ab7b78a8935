/// <summary>
/// The texts under the name the staff knowledge list uses: Label.Get(xpath) is GetText(xpath).
/// </summary>
internal partial class LanguageText
{
    public static string Get(string xpath) => GetText(xpath);
}
