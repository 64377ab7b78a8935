/// <summary>
/// The texts under the name the club vision uses: Application.GetMessage(xpath) is GetText(xpath).
/// </summary>
internal partial class LanguageText
{
    public static string GetMessage(string xpath) => GetText(xpath);
}
