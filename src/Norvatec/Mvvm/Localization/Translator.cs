/*
 * Looks up localized text by key through an indexer, treating blank keys, blank results and the
 * placeholder "_" as missing and returning null. A replaceable static Instance gives shared
 * access, and Invalidate raises change notifications for the indexer so bindings on it read their
 * text again.
 */
using System.ComponentModel;
using System.Resources;

namespace Norvatec.Mvvm.Localization {
    /// <summary>
    ///     The Translator class is used to translate terms in foreign languages to the selected target language.
    /// </summary>
    public partial class Translator : ITranslator, INotifyPropertyChanged {
        /// <summary>
        /// Property names used for indexer change notifications; raising both covers listeners that
        /// expect either form.
        /// </summary>
        private const string IndexerName = "Item";
        private const string ArrayName = "Item[]";

        /// <summary>
        /// Created eagerly; assigning Instance replaces what every later reader gets.
        /// </summary>
        private static ITranslator instance = new Translator();

        #region Properties

        public string this[string key] {
            get {
                if(string.IsNullOrWhiteSpace(key)) return null;

                var str = LanguageText.GetName(key);

                // A "_" result, in any letter case, counts as untranslated, so callers get null
                // rather than the placeholder.
                if(string.IsNullOrWhiteSpace(str) || str.Equals("_", System.StringComparison.InvariantCultureIgnoreCase)) return null;

                return str;
            }
        }

        public static ITranslator Instance {
            get { return instance; }
            set { instance = value; }
        }

        #endregion

        #region EventHandling

        /// <summary>
        /// One backing event serves both explicit interface events, so subscribers through either
        /// interface receive the same notifications.
        /// </summary>
        private event PropertyChangedEventHandler ChangedEvent;

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged {
            add { ChangedEvent += value; }
            remove { ChangedEvent -= value; }
        }

        event PropertyChangedEventHandler ITranslator.PropertyChanged {
            add { ChangedEvent += value; }
            remove { ChangedEvent -= value; }
        }

        public void Invalidate() {
            ChangedEvent?.Invoke(this, new PropertyChangedEventArgs(IndexerName));
            ChangedEvent?.Invoke(this, new PropertyChangedEventArgs(ArrayName));
        }

        #endregion
    }
}
