using System.Linq;
using System.Text.RegularExpressions;
using Norvatec.Mvvm.Localization;

namespace Norvatec.Mvvm.ViewModels.Settings;

// The names under which the exporter and freezer settings ask for the texts of their attribute
// trees: each looks the key up in the program's texts (Translator) and falls back to words made
// from the attribute's path.

/// <summary>
/// Words from a name: "WorldReputation" gives "World Reputation", "Contract.Club" "Contract Club".
/// </summary>
internal static class TextHelper
{
    internal static string SplitWords(string name, string separator)
        => string.Join(separator, Regex.Matches(name ?? string.Empty, "[A-Z]?[a-z0-9]+|[A-Z]+(?![a-z])").Select(m => m.Value));
}

/// <summary>
/// The texts as the exporter settings name them.
/// </summary>
internal class LocaleManager
{
    internal static LocaleManager Instance { get; } = new LocaleManager();

    internal string this[string key, bool useFallback] => Translator.GetByPath(key, useFallback);

    internal string this[string key, string fallback, bool useFallback] => Translator.Get(key, fallback, useFallback);

    internal static string Deburr(string name, string separator) => TextHelper.SplitWords(name, separator);
}

/// <summary>
/// The texts as the freezer settings name them; the fallback comes as the words of the path.
/// </summary>
internal static class TextUtils
{
    internal static string GetDescription(string key, bool useFallback) => Translator.GetByPath(key, useFallback);

    internal static string GetDescription(string key, string[] fallback, bool useFallback)
        => Translator.Get(key, TextHelper.SplitWords(string.Join(" ", fallback), " "), useFallback);
}
