/*
 * Converts strings to and from Base64, using UTF-8 as the byte encoding in both directions so a
 * round trip returns the original text.
 */
using System;

internal static class StringEncodingExtensions
{
    internal static string EncodeBase64(this string value)
    {
        var valueBytes = System.Text.Encoding.UTF8.GetBytes(value);

        return System.Convert.ToBase64String(valueBytes);
    }

    internal static string DecodeBase64(this string base64String)
    {
        var valueBytes = System.Convert.FromBase64String(base64String);

        return System.Text.Encoding.UTF8.GetString(valueBytes);
    }
}
