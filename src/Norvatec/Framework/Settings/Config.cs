/*
 * Holds the user settings as an XML-serializable object under the FMRTEConfig root element, and
 * loads, saves and announces changes to them. Load deserializes the config file into
 * AppPaths.Current and fills in default currencies. It falls back to Reset when reading fails or
 * the attribute range is unset, then applies the chosen currency symbol to the thread cultures.
 * Save writes AppPaths.Current rather than the instance it is called on, and also reapplies the
 * currency culture. The Change and Raise methods only fire their events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Norvatec.Framework.Managers;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Norvatec.Framework.Logging;

namespace Norvatec.Framework.Settings
{
    #region Configuration
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [Serializable]
    [XmlRoot("FMRTEConfig")]
    public partial class Config
    {
        private string currencyName;
        private bool debugMode;
        public const string DefaultLanguageFile = "english.xml";

        /// <summary>
        /// Per-instance lock used only by Save, so that two saves through the same object do not
        /// write the file at once.
        /// </summary>
        private object lockObject = new object();

        public bool DebugMode
        {
            get
            {
                return debugMode;
            }

            // XmlSerializer also calls this setter while loading, so a stored flag reaches
            // FrameworkLog.SetVerbose as soon as the file is read.
            set
            {
                debugMode = value;
                FrameworkLog.SetVerbose(value);
            }
        }
        public double InterfaceScale { get; set; } = 1.0;

        public Config()
        {
            ColumnsSettingsCollection = new ColumnsSettingsCollection();
        }

        public List<Currency> Currencies { get; set; }
        public string RatingsPath { get; set; }
        public bool FreezePlayersAtStartup { get; set; }
        public bool FreezeAttributesCanIncrease { get; set; }
        public EnumDistance Distance { get; set; }
        public EnumWages Wages { get; set; }
        public byte AttributesRange { get; set; }
        public string Language { get; set; }

        public Currency Currency
        {
            // Resolves the stored name against Currencies, ignoring case. With no list it returns
            // a fresh pound entry. With no match it falls back to the "Euro" entry, which is null
            // if the list has none. The setter keeps only the name.
            get
            {
                if (Currencies == null)
                {
                    return new Currency { Name = "Gbp", Symbol = "£", Value = 1 };
                }

                var currency = Currencies.Find(c => c.Name.Equals(currencyName, StringComparison.InvariantCultureIgnoreCase));
                return currency ?? Currencies.Find(c => c.Name.Equals("Euro", StringComparison.InvariantCultureIgnoreCase));
            }
            set
            {
                currencyName = value.Name;
            }
        }

        public List<string> FreezerIgnorePlayerAttributes { get; set; }
        public List<string> FreezerIgnoreStaffAttributes { get; set; }

        public ColumnsSettingsCollection ColumnsSettingsCollection { get; set; }
        public List<string> Shortlists { get; set; }
        public string LastShortlist { get; set; }
        public bool HidePlayerAttributeReplacementMessage { get; set; }
        public bool ShowConfirmDeleteWarning { get; set; }
        public bool ShowUpdateWarning { get; set; }
        public bool ShowPurchaseLicenseMessage { get; set; }
        public bool NewVersionAvailable
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(LatestVersionAvailable))
                        return false;

                    var current = Assembly.GetExecutingAssembly().GetName().Version;
                    var latest = new Version(LatestVersionAvailable);
                    if (current >= latest)
                        return false;
                    
                    return true;
                }
                catch (Exception e)
                {
                    FrameworkLog.GeneralLogger.Error(e);
                    return false;
                }
            }
        }
        public string LatestVersionAvailable { get; set; }
        public DateTime LastTimeCheckedVersion { get; set; }
        public bool ShowAdditionalFutureTransferInfo { get; set; }
        public bool SearchForPlayers => true;
        public bool SearchForStaff => true;
        public bool SearchForNations => true;
        public bool SearchForTeams => true;
        public bool SearchForCompetitions => true;
        public bool SearchForOfficials => true;
        public bool SearchForStadiums => true;
        public bool SearchForInjuries => true;
        public bool SearchForWeather => true;
        public bool SearchForCities => true;
        public bool SearchForAgents => true;
        public bool SearchForAwards => true;
        public bool SearchForMediaSources => true;
        public bool UseDarkTheme { get; set; }
        public bool AdvancedFeatures { get; set; }
        public bool AlwaysReloadScreens { get; set; }
        public WindowPosition WindowPosition { get; set; }
        public double WindowHeight { get; set; }
        public double WindowWidth { get; set; }

        /// <summary>
        /// Derived from AttributesRange, so it is kept out of the XML. A range of 20 or an unset 0
        /// gives 5, while any other range, such as 100, gives 1.
        /// </summary>
        [XmlIgnore]
        public int AttributesMultiplier => AttributesRange == 20 || AttributesRange == 0 ? 5 : 1;

        /// <summary>
        /// Although this is an instance method, the result lands in the static AppPaths.Current,
        /// and that object is what is returned, not this.
        /// </summary>
        public Config Load()
        {
            try
            {
                var serializer = new XmlSerializer(typeof(Config));

                using (var reader = new StreamReader(AppPaths.ConfigFilePath))
                {
                    AppPaths.Current = (Config)serializer.Deserialize(reader);
                    reader.Close();
                }

                // Pound is the base at 1; the other two take their rates from CurrencyConverter.
                if (AppPaths.Current.Currencies == null || AppPaths.Current.Currencies.Count == 0)
                {
                    AppPaths.Current.Currencies = new List<Currency>();
                    AppPaths.Current.Currencies.Add(new Currency { Name = "Pound", Value = 1d, Symbol = "£" });
                    AppPaths.Current.Currencies.Add(new Currency { Name = "Euro", Value = CurrencyConverter.EuroRate, Symbol = "€" });
                    AppPaths.Current.Currencies.Add(new Currency { Name = "Dollar", Value = CurrencyConverter.DollarRate, Symbol = "$" });
                }

                AppPaths.Current.ColumnsSettingsCollection.SetDefaultValuesIfEmptyOrInvalid();
                // A zero range is treated as an incomplete file, so the whole configuration is
                // reset.
                if (AppPaths.Current.AttributesRange == 0)
                {
                    Reset();
                }

                OnCurrencyChanged();
            }
            catch
            {
                // Any failure, such as a missing file or malformed XML, resets the settings
                // instead of propagating.
                Reset();
            }

            return AppPaths.Current;
        }

        public void Save()
        {
            try
            {
                var path = AppPaths.ConfigFilePath;
                // Waits up to 100 ms. If another save holds the lock, this call writes nothing but
                // still updates the currency culture.
                if (Monitor.TryEnter(lockObject, 100))
                {
                    try
                    {
                        var serializer = new XmlSerializer(typeof(Config));
                        using (var writer = new StreamWriter(path))
                        {
                            serializer.Serialize(writer, AppPaths.Current);
                            writer.Close();
                        }
                    }
                    finally
                    {
                        Monitor.Exit(lockObject);
                    }
                }

                OnCurrencyChanged();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and logged, not rethrown, so callers cannot tell
                // whether the write succeeded.
                ErrorDialogs.ShowError("An error occurred saving settings - " + ex.Message);
                FrameworkLog.GeneralLogger?.Error(ex);
            }
        }

        #region Event Handlers
        public event EventHandler<EventArgs> ThemeChanged;

        public event EventHandler<EventArgs> InterfaceChanged;

        internal void RaiseInterfaceChanged()
        {
            InterfaceChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ChangeTheme()
        {
            ThemeChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<EventArgs> LanguageChanged;

        public void ChangeLanguage()
        {
            LanguageChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<EventArgs> CurrencyChanged;

        public void ChangeCurrency()
        {
            // The culture is rebuilt before subscribers run, so handlers that format money already
            // see the new symbol.
            OnCurrencyChanged();
            CurrencyChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Currency Culture
        /// <summary>
        /// Culture last built by OnCurrencyChanged; until then it holds the culture current when
        /// the type was initialised.
        /// </summary>
        [XmlIgnore] public static CultureInfo CurrentCulture { get; private set; } = CultureInfo.CurrentCulture;

        private static void OnCurrencyChanged()
        {
            // Returns early when AppPaths.Current is null or no currency resolves. The default
            // cultures affect threads created later, while the thread and CultureInfo assignments
            // change formatting on the calling thread immediately.
            var currency = AppPaths.Current?.Currency;
            if (currency == null)
                return;

            var cultureWithCurrency = CloneCultureWithCurrency(Thread.CurrentThread.CurrentCulture, currency.Symbol);
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = cultureWithCurrency;
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = cultureWithCurrency;

            Thread.CurrentThread.CurrentCulture = cultureWithCurrency;
            Thread.CurrentThread.CurrentUICulture = cultureWithCurrency;

            System.Globalization.CultureInfo.CurrentCulture = cultureWithCurrency;
            System.Globalization.CultureInfo.CurrentUICulture = cultureWithCurrency;

            CurrentCulture = cultureWithCurrency;
        }

        private static CultureInfo CloneCultureWithCurrency(CultureInfo culture, string newCurrency)
        {
            // Clone gives a writable copy, which matters because the current culture may be
            // read-only and setting NumberFormat on it would throw. Only the currency symbol
            // changes; other number and date formats stay as in the source culture.
            var clonedCulture = culture.Clone() as CultureInfo;
            clonedCulture.NumberFormat.CurrencySymbol = newCurrency;

            return clonedCulture;
        }
        #endregion
    }
    #endregion
}
