/// <summary>
/// The text helpers under the names the newer game objects use.
/// </summary>
internal static class UnicodeHelper
{
    /// <summary>
    /// The text without its accents, as the searchable names of the game objects are kept.
    /// </summary>
    internal static string Normalize(string text) => StringExtensions2.RemoveDiacritics(text);
}

internal static class StringHelper
{
    internal static string SplitCamelCase(string text, string separator) => StringExtensions2.SplitCamelCase(text, separator);
}
