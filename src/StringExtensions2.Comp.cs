internal static partial class StringExtensions2
{
    /// <summary>
    /// The text with a space between its words: "TopForm" gives "Top Form".
    /// </summary>
    internal static string AddSpace(this string text) => text.SplitCamelCase(" ");
}
