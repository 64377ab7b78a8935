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
