/// <summary>
/// The interface texts under the name the game objects use: a text of the loaded language or its
/// fallback, looked up through LanguageText.
/// </summary>
internal static class LocaleNameBook
{
    /// <summary>
    /// A path without a leading slash is found anywhere in the language document, as
    /// LanguageText.GetNameOrDefault finds its names: "Positions/Goalkeeper/@Small" reaches
    /// /MainWindow/Attributes/Positions/Goalkeeper/@Small.
    /// </summary>
    internal static string Get(string path, string fallback) =>
        LanguageText.GetTextOrFallback(path.StartsWith("/") ? path : "//" + path, fallback);
}
