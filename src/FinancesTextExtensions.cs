/// <summary>
/// The texts of the finance history rows under the name they call them by:
/// "key".GetTranslationWithFallback(fallback, true) is the text of key as markup's loc:Translate
/// finds it (GetTranslation), or the fallback.
/// </summary>
internal static class FinancesTextExtensions
{
    internal static string GetTranslationWithFallback(this string key, string fallback, bool useFallback) => key.GetTranslation(fallback, useFallback);
}
