/*
 * Extension helpers on strings: cutting at a digit index, pattern and substring tests, accent
 * removal, Base64 checking and generic conversion. The digit helpers split at the index from
 * GetIndexOfNumbers; TailAfterDigits and GetValueAs both run ReplaceSeparators before returning or
 * converting.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

internal static partial class StringExtensions
{
    /// <summary>
    /// Replaces each "f", "b", "-" and "rc", in that order; null or whitespace input is returned as
    /// is. Example: "2-rc1" with "" gives "21".
    /// </summary>
    internal static string ReplaceSeparators(this string value, string replace = " ")
    {
        return string.IsNullOrWhiteSpace(value) ? value : value.Replace("f", replace).Replace("b", replace).Replace("-", replace).Replace("rc", replace);
    }
    internal static string HeadBeforeDigits(this string value)
    {
        int indexOfNumbers = value.GetIndexOfNumbers();

        return value.Substring(0, indexOfNumbers);
    }
    internal static string TailAfterDigits(this string value)
    {
        int indexOfNumbers = value.GetIndexOfNumbers();

        var firstValue = value.Substring(indexOfNumbers);

        return firstValue.ReplaceSeparators(string.Empty);
    }

    internal static bool MatchesPattern(this string text, string regexPattern)
    {
        // empty regex is true
        if (string.IsNullOrEmpty(regexPattern))
            return true;

        // if having some regex let's test it
        if (!string.IsNullOrEmpty(text) && Regex.IsMatch(text, regexPattern, RegexOptions.IgnoreCase))
            return true;

        return false;
    }

    public static bool ContainsText(this string source, string toCheck, StringComparison comp)
    {
        // Null or empty source gives false, even for an empty toCheck.
        if (string.IsNullOrEmpty(source))
            return false;
        return source.IndexOf(toCheck, comp) >= 0;
    }

    internal static string RemoveDiacritics(this string textToModif)
    {
        try
        {
            // FormD splits "é" into "e" plus a combining mark, which is dropped, and FormC
            // recomposes the rest; on any exception the input is returned.
            var normalized = textToModif.Normalize(System.Text.NormalizationForm.FormD);

            var result = new string(
                normalized
                .Where(c => System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                .ToArray());

            return result.Normalize(System.Text.NormalizationForm.FormC);
        }
        catch
        {
            return textToModif;
        }
    }

    internal static bool IsBase64String(this String content)
    {
        // Length, ignoring spaces, must be a multiple of 4; only a FormatException from decoding
        // maps to false.
        if (content.Replace(" ", "").Length % 4 != 0)
            return false;
        try
        {
            Convert.FromBase64String(content);
            return true;
        }
        catch (FormatException) { }
        return false;
    }

    internal static T GetValueAs<T>(this string value, string replace = " ", bool toUNSIGNED = false)
    {
        return ConvertValue<T>(value.ReplaceSeparators(replace));
    }

    public static T ConvertValue<T>(this object obj)
    {
        Type returnedObjType = typeof(T);

        // Nullable target: null gives default, anything else converts to the underlying type, so
        // "5" to int? gives 5.
        if (returnedObjType.IsGenericType && returnedObjType.GetGenericTypeDefinition() == typeof(Nullable<>))
        {
            if (obj == null)
                return default(T);

            return (T)Convert.ChangeType(obj, Nullable.GetUnderlyingType(returnedObjType));
        }

        if (typeof(Enum).IsAssignableFrom(typeof(T)))
        {
            return (T)Enum.ToObject(typeof(T), obj);
        }

        if (obj != null)
        {
            // An interface the object already implements is returned by cast; other targets go to
            // Convert.ChangeType.
            if (returnedObjType.IsInterface && returnedObjType.IsAssignableFrom(obj.GetType()))
            {
                return (T)obj;
            }
        }

        returnedObjType = typeof(T);
        return (T)Convert.ChangeType(obj, returnedObjType);
    }
}
