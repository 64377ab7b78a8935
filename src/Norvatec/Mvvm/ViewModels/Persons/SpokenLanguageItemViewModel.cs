/*
 * Holds the edited language and degree for one spoken-language entry of a person, and writes both
 * back to that entry only when SaveViewChanges is called.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.Persons
{
    /// <summary>
    /// ViewModel used to display language - language degree spoken.
    /// </summary>
    internal partial class SpokenLanguageItemViewModel : ViewModel
    {
        #region Fields
        private IEnumerable<Language> availableLanguages;
        /// <summary>
        /// The entry that SaveViewChanges updates; its property setter is private, so it cannot be
        /// replaced from outside this class.
        /// </summary>
        private LanguageSpoken languageSpoken;
        private Language selectedLanguage;
        /// <summary>
        /// Degree for the language; the byte type limits it to 0 to 255, and it is copied to the
        /// entry unchanged.
        /// </summary>
        private byte value;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets available languages list.
        /// </summary>
        public IEnumerable<Language> AvailableLanguages
        {
            get
            {
                return availableLanguages;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref availableLanguages, value);
            }
        }

        /// <summary>
        /// Gets spoken language reference.
        /// </summary>
        public LanguageSpoken LanguageSpoken
        {
            get
            {
                return languageSpoken;
            } 
            private set
            {
                this.RaiseAndSetIfChanged(ref languageSpoken, value);
            }
        }

        /// <summary>
        /// Gets or sets selected language.
        /// </summary>
        public Language SelectedLanguage
        {
            get
            {
                return selectedLanguage;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref selectedLanguage, value);
            }
        }

        /// <summary>
        /// Gets or sets value of a language.
        /// </summary>
        public byte Value
        {
            get
            {
                return value;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.value, value);
            }
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// SpokenLanguagesViewModel.SaveViewChanges calls this once for each item in its Items
        /// collection.
        /// </summary>
        internal void SaveViewChanges()
        {
            // Without a selected language nothing is written, not even Value, so the entry keeps
            // both of its stored fields.
            if (SelectedLanguage != null)
            {
                languageSpoken.Language = SelectedLanguage;
                languageSpoken.Value = Value;
            }
        }
        #endregion
    }
}
