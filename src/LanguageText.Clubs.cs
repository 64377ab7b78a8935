/// <summary>
/// The texts under the name the supporters screens use:
/// LocalisationManager.Instance.GetUiString(key, fallback) is GetTextOrFallback(key, fallback).
/// </summary>
internal partial class LanguageText
{
    public string GetUiString(string key, string fallback) => GetTextOrFallback(key, fallback);
}
