using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Persons
{
    internal partial class SpokenLanguageItemViewModel
    {
        /// <summary>
        /// Shows one language line: the game's languages to pick from, the line's language and its
        /// degree. Edits reach the line only through SaveViewChanges.
        /// </summary>
        public SpokenLanguageItemViewModel(LanguageSpoken languageSpoken)
        {
            LanguageSpoken = languageSpoken;

            if (languageSpoken == null)
                return;

            AvailableLanguages = languageSpoken.Context?.mfv;
            SelectedLanguage = languageSpoken.Language;
            Value = languageSpoken.Value;
        }
    }
}
