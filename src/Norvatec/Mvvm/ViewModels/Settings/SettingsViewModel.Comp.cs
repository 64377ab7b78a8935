using System;
using System.Linq;
using Norvatec.Framework.Settings;

namespace Norvatec.Mvvm.ViewModels.Settings
{
    internal partial class SettingsViewModel
    {
        /// <summary>
        /// Copies the stored settings into the editable properties, fills the lists to choose
        /// from, and shows whether the editor is up to date.
        /// </summary>
        public void LoadView()
        {
            Config config = AppPaths.Current;

            FillAvailableLanguages();
            SelectedLanguage = config.Language;

            AvailableThemes = Enum.GetNames(typeof(ThemeType));
            SelectedTheme = config.UseDarkTheme ? nameof(ThemeType.Dark) : nameof(ThemeType.Light);

            AvailableCurrencies = config.Currencies;
            // The stored currency is one of the list's entries when the list exists.
            var currency = config.Currency;
            SelectedCurrency = AvailableCurrencies?.FirstOrDefault(c => c.Name == currency?.Name) ?? currency;

            Distances = Enum.GetValues(typeof(EnumDistance)).Cast<EnumDistance>();
            SelectedDistance = config.Distance;
            WagesFormats = Enum.GetValues(typeof(EnumWages)).Cast<EnumWages>();
            SelectedWagesFormat = config.Wages;

            AlwaysReloadScreens = config.AlwaysReloadScreens;
            FreezePlayersAtStartup = config.FreezePlayersAtStartup;
            ShowAdditionalFutureTransferInfo = config.ShowAdditionalFutureTransferInfo;
            DebugMode = config.DebugMode;

            UpdateFmrteVersionStatus();
        }
    }
}
