/*
 * String helpers for version text, pattern and substring tests, diacritic removal, Base64 checks
 * and typed parsing. BeforeFirstBreak and AfterFirstBreak split a string at the index that mro
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Norvatec.Framework.Extensions;

internal static partial class StringExtensions2
{
    internal static string ReplaceSeparators(this string text, string separator = " ")
	{
        // Replaces "f", "b", "-" and "rc" in that order, so "1b2-3" with the default separator
        // gives "1 2 3"; null or whitespace input is returned unchanged.
        return string.IsNullOrWhiteSpace(text) ? text : text.Replace("f", separator).Replace("b", separator).Replace("-", separator).Replace("rc", separator);
    }
    internal static string BeforeFirstBreak(this string text)
	{
        int num = StringExtensions2.mro(text);
        return text.Substring(0, num);
    }
    internal static string AfterFirstBreak(this string text)
	{
        int num1 = StringExtensions2.mro(text);
        // With an empty separator the markers are deleted, so a tail of "-rc1" becomes "1".
        return StringExtensions2.ReplaceSeparators(text.Substring(num1), string.Empty);
    }
    internal static bool ContainsPattern(this string text, string pattern)
	{
        // An empty pattern matches anything; otherwise the pattern is a case-insensitive regex, so
        // "." matches any character.
        if (string.IsNullOrEmpty(pattern))
          return true;
        return Regex.IsMatch(text, pattern, RegexOptions.IgnoreCase);
    }
    public static bool ContainsText(
    this string source,
    string toCheck,
    StringComparison comp)
	{
        // A null or empty source is false, even when toCheck is empty.
        return !string.IsNullOrEmpty(source) && source.IndexOf(toCheck, comp) >= 0;
    }
    internal static string RemoveDiacritics(this string text)
	{
        try
        {
            string str1 = text.Normalize(NormalizationForm.FormD);
            // FormD splits an accented letter into its base letter and combining marks; dropping
            // the marks and recomposing turns "é" into "e".
            Func<char, bool> predicate = (Func<char, bool>) (c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark);

            string str2 = string.Concat<char>(Enumerable.Where<char>((IEnumerable<char>)str1, predicate));
            return str2.Normalize(NormalizationForm.FormC);
        }
        catch
        {
            return text;
        }
    }
    internal static bool IsBase64String(this string text)
	{
        // The length test ignores spaces, so "QUJD" (4 characters) passes it while "QUJ" fails;
        // FromBase64String then decides.
        if (text.Replace(" ", "").Length % 4 != 0)
          return false;
        try
        {
            Convert.FromBase64String(text);
            return true;
        }
        catch (FormatException)
        {
        }

        return false;
    }
    internal static T0 ParseAs<T0>(this string stringValue, string formatValueAs, bool defaultOnFail = false)
    {
        // Delegates to the non-generic ParseAs overload, then converts its result to T0 through
        // ConvertExtensions.To.
        return ConvertExtensions.To<T0>(StringExtensions2.ParseAs(stringValue, formatValueAs, defaultOnFail));
    }
}
