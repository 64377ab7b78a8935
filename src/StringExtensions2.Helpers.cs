using System.Text.RegularExpressions;

internal static partial class StringExtensions2
{
    /// <summary>
    /// The index of the first digit, or the length of the text when it has none.
    /// </summary>
    internal static int mro(string text)
    {
        for (int i = 0; i < text.Length; i++)
        {
            if (char.IsDigit(text[i]))
                return i;
        }

        return text.Length;
    }

    /// <summary>
    /// The text with its separators replaced by formatValueAs, ready to be converted.
    /// </summary>
    internal static string ParseAs(this string stringValue, string formatValueAs, bool defaultOnFail = false)
    {
        return stringValue.ReplaceSeparators(formatValueAs);
    }

    /// <summary>
    /// "FirstTeamManager" with " " gives "First Team Manager".
    /// </summary>
    internal static string SplitCamelCase(this string text, string separator)
    {
        return string.IsNullOrEmpty(text) ? text : Regex.Replace(text, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", separator);
    }

    /// <summary>
    /// What follows the first separator, or the whole text when it has none.
    /// </summary>
    internal static string AfterFirstBreak(this string text, string separator)
    {
        int index = text.IndexOf(separator, System.StringComparison.Ordinal);
        return index < 0 ? text : text.Substring(index + separator.Length);
    }
}
