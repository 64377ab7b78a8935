namespace Norvatec.Mvvm.ViewModels.MassEdit.Common
{
    /// <summary>
    /// The texts of the mass edit's presets panel, under the name it calls them by.
    /// </summary>
    internal static class Localization
    {
        /// <summary>
        /// The interface text at key, or the fallback when the language has none; with addSpaces
        /// the fallback's words are split where its capitals start ("TopForm" gives "Top Form"),
        /// as the preset runner's names are.
        /// </summary>
        internal static string Localize(string key, string fallback, bool addSpaces) =>
            key.Locale(addSpaces ? fallback?.AddSpace() : fallback);
    }
}
