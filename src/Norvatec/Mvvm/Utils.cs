namespace Norvatec.Mvvm;

internal static class Utils
{
    /// <summary>
    /// The text cut to at most maxLength characters; null stays null.
    /// </summary>
    internal static string Truncate(string value, int maxLength)
    {
        if (value is null || value.Length <= maxLength)
        {
            return value;
        }

        return value.Substring(0, maxLength);
    }
}
