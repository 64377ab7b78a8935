using System.Collections.Generic;
using Norvatec.Framework.Managers;

namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>
        /// The shared settings, AppPaths.Current, under the name other code uses for them.
        /// </summary>
        public static Config Instance => AppPaths.Current;

        /// <summary>
        /// Puts the shared settings (AppPaths.Current) back to their defaults in place, so the
        /// handlers subscribed to it stay, and saves them.
        /// </summary>
        public void Reset()
        {
            var current = AppPaths.Current;
            current.Language = DefaultLanguageFile;
            current.AttributesRange = 20;
            current.Distance = EnumDistance.Meters;
            current.Wages = EnumWages.Weekly;
            current.InterfaceScale = 1.0;
            current.Currencies = new List<Currency>
            {
                new Currency { Name = "Pound", Value = 1d, Symbol = "£" },
                new Currency { Name = "Euro", Value = CurrencyConverter.EuroRate, Symbol = "€" },
                new Currency { Name = "Dollar", Value = CurrencyConverter.DollarRate, Symbol = "$" },
            };
            current.currencyName = "Euro";
            current.FreezePlayersAtStartup = false;
            current.FreezeAttributesCanIncrease = false;
            current.FreezerIgnorePlayerAttributes = new List<string>();
            current.FreezerIgnoreStaffAttributes = new List<string>();
            current.ColumnsSettingsCollection = new ColumnsSettingsCollection();
            current.ColumnsSettingsCollection.SetDefaultValuesIfEmptyOrInvalid();
            current.Shortlists ??= new List<string>();
            current.ShowConfirmDeleteWarning = true;
            current.ShowUpdateWarning = true;
            current.ShowPurchaseLicenseMessage = true;
            current.UseDarkTheme = false;
            current.AdvancedFeatures = false;
            current.AlwaysReloadScreens = false;
            current.Save();
        }
    }
}
