namespace Norvatec.Framework.FMConfig;

/// <summary>
/// Reads the id out of a config path such as "graphics/pictures/person/12345/portrait".
/// </summary>
internal static class ConvertNumbers
{
    /// <summary>
    /// The first run of digits in the text as a number; 0 when there is none or it does not fit.
    /// </summary>
    internal static int TryToInt32(string text)
    {
        if (string.IsNullOrEmpty(text))
            return 0;

        var start = 0;
        while (start < text.Length && !char.IsAsciiDigit(text[start]))
            start++;
        var end = start;
        while (end < text.Length && char.IsAsciiDigit(text[end]))
            end++;

        return int.TryParse(text.AsSpan(start, end - start), out var value) ? value : 0;
    }
}
