namespace DordaNix.Localization
{
    public partial class TranslateExtension
    {
        private bool plural;

        /// <summary>
        /// Asks for the plural form of the entry (markup: <c>Plural=True</c>): the lookup becomes
        /// "Key/Plural", the form's entry below the key's; without one, the fallback shows.
        /// </summary>
        public bool Plural
        {
            get => plural;
            set
            {
                plural = value;
                if (value)
                {
                    Key = $"{Key}/Plural";
                }
            }
        }
    }
}

namespace DordaNix.Localization
{
    public partial class TranslateExtension
    {
        private string selector;

        /// <summary>
        /// Picks one form of the entry (markup: <c>Selector=Singular</c>): the lookup becomes
        /// "Key/Selector", the form's entry below the key's, as Context puts its prefix before the
        /// key. The key is given first (the constructor), so the form follows it here.
        /// </summary>
        public string Selector
        {
            get => selector;
            set
            {
                selector = value;
                if (!string.IsNullOrWhiteSpace(value))
                {
                    Key = $"{Key}/{value}";
                }
            }
        }
    }
}
