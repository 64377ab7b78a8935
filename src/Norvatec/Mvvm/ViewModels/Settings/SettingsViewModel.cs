/*
 * Backs the settings screen: it holds editable copies of the options, writes them into the shared
 * AppPaths.Current config on save, and reports license and update-check status. Commands built in
 * the constructor reset the config, open the activation dialog, drop the license, open the
 * settings folder, or start an update check in the background. SaveViewChanges copies each
 * selection back into the config, triggers language, theme and currency changes only when they are
 * needed, then saves. UpdateFmrteVersionStatus rebuilds the version message from the last-check
 * data kept on the config, including when UpdateCheckerResponse is called.
 */
using Norvatec.Framework.Managers;
using Norvatec.Framework.Settings;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.Localization;
using Serilog;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Norvatec.Licensing.Models;
using System.Threading.Tasks;

namespace Norvatec.Mvvm.ViewModels.Settings
{
    internal partial class SettingsViewModel : ViewModel, IGenericView, ISavableView, IUpdateCheckerView
    {
        private bool alwaysReloadScreens;
        private bool freezePlayersAtStartup;
        private bool showAdditionalFutureTransferInfo;
        private bool debugMode;
        private IEnumerable<string> availableLanguages;
        private IEnumerable<string> availableThemes;
        private IEnumerable<Currency> availableCurrencies;
        private IEnumerable<EnumDistance> distances;
        private IEnumerable<EnumWages> wagesFormats;
        private EnumWages selectedWagesFormat;
        private EnumDistance selectedDistance;
        private string selectedLanguage;
        private string selectedTheme;
        private Currency selectedCurrency;
        private bool fmrteIsUpToDate;
        private string fmrteCheckForUpdatesMessage;

        public SettingsViewModel()
        {
            // Reset restores the shared config's defaults, and LoadView must follow so the
            // screen's copies match the config again.
            RestoreSettingsCommand = new RelayCommand(delegate
            {
                AppPaths.Current.Reset();
                LoadView();
            }, true);
            ActivateFmrteCommand = new RelayCommand(delegate
            {
                var dialogService = CacheHolder.Cache;
                // The callback ignores whether activation succeeded and only asks the view to
                // re-read the activation flag, which validates the license again.
                Action<bool> obj = delegate (bool success)
                {
                    RaisePropertyChanged("IsFmrteActivated");
                };
                dialogService.ShowActivationDialog(false, obj);
            }, true);
            DeactivateFmrteCommand = new RelayCommand(delegate
            {
                // Invalidating the license changes what validateLicense returns, so the activation
                // flag is raised again right after.
                FrameworkHost.GetHost().invalidateLicense();
                RaisePropertyChanged("IsFmrteActivated");
            }, true);
            OpenLogsFolderCommand = new RelayCommand(delegate
            {
                BrowserLauncher.OpenPath(AppPaths.SettingsFolder);
            }, true);
            CheckForUpdatesCommand = new RelayCommand(delegate
            {
                // DoWork only starts the check with Task.Run and returns, so the worker finishes
                // at once while the check goes on in the thread pool.
                BackgroundWorker backgroundWorker = new BackgroundWorker
                {
                    WorkerSupportsCancellation = true
                };
                backgroundWorker.DoWork +=
                    delegate
                    {
                        Task.Run(() => CheckForUpdates());
                    };
                backgroundWorker.RunWorkerAsync();
            }, true);
        }

        public ICommand ActivateFmrteCommand { get; private set; }

        public ICommand DeactivateFmrteCommand { get; private set; }

        public ICommand CheckForUpdatesCommand { get; private set; }

        public IEnumerable<EnumWages> WagesFormats
        {
            get => wagesFormats;
            set => RaiseAndSetIfChanged(ref wagesFormats, value);
        }

        public ICommand RestoreSettingsCommand { get; private set; }

        public ICommand OpenLogsFolderCommand { get; private set; }

        public EnumWages SelectedWagesFormat
        {
            get => selectedWagesFormat;
            set => RaiseAndSetIfChanged(ref selectedWagesFormat, value);
        }

        public IEnumerable<EnumDistance> Distances
        {
            get => distances;
            set => RaiseAndSetIfChanged(ref distances, value);
        }

        public EnumDistance SelectedDistance
        {
            get => selectedDistance;
            set => RaiseAndSetIfChanged(ref selectedDistance, value);
        }

        public IEnumerable<Currency> AvailableCurrencies
        {
            get => availableCurrencies;
            set => RaiseAndSetIfChanged(ref availableCurrencies, value);
        }

        public Currency SelectedCurrency
        {
            get => selectedCurrency;
            set => RaiseAndSetIfChanged(ref selectedCurrency, value);
        }

        public IEnumerable<string> AvailableLanguages
        {
            get => availableLanguages;
            set => RaiseAndSetIfChanged(ref availableLanguages, value);
        }

        public string SelectedLanguage
        {
            get => selectedLanguage;
            set => RaiseAndSetIfChanged(ref selectedLanguage, value);
        }

        public bool AlwaysReloadScreens
        {
            get => alwaysReloadScreens;
            set => RaiseAndSetIfChanged(ref alwaysReloadScreens, value);
        }

        public bool FreezePlayersAtStartup
        {
            get => freezePlayersAtStartup;
            set => RaiseAndSetIfChanged(ref freezePlayersAtStartup, value);
        }

        public bool ShowAdditionalFutureTransferInfo
        {
            get => showAdditionalFutureTransferInfo;
            set => RaiseAndSetIfChanged(ref showAdditionalFutureTransferInfo, value);
        }

        public bool DebugMode
        {
            get => debugMode;
            set => RaiseAndSetIfChanged(ref debugMode, value);
        }

        /// <summary>
        /// Computed on every read by validating the license again; any exception during validation
        /// yields ActivationError, so the flag reads false.
        /// </summary>
        public bool IsFmrteActivated => (GetActivationStatus() == LicenseStatusEnum.LicenseValid);

        public IEnumerable<string> AvailableThemes
        {
            get => availableThemes;
            set => RaiseAndSetIfChanged(ref availableThemes, value);
        }

        public string SelectedTheme
        {
            get => selectedTheme;
            set => RaiseAndSetIfChanged(ref selectedTheme, value);
        }

        public bool FmrteIsUpToDate
        {
            get => fmrteIsUpToDate;
            set => RaiseAndSetIfChanged(ref fmrteIsUpToDate, value);
        }

        public string FmrteCheckForUpdatesMessage
        {
            get => fmrteCheckForUpdatesMessage;
            set => RaiseAndSetIfChanged(ref fmrteCheckForUpdatesMessage, value);
        }

        private void UpdateFmrteVersionStatus()
        {
            // Cleared first so that only the recent-check branch below leaves it true.
            FmrteIsUpToDate = false;
            // The cases run in order of priority: a known newer version wins over any check date.
            if (AppPaths.Current.NewVersionAvailable)
            {
                // The localized text carries a ##### placeholder, which is replaced with the
                // latest version string.
                FmrteCheckForUpdatesMessage = LanguageText.GetTextOrFallback("/MainWindow/Settings/General/FMRTENewVersionAvailable/@Name", "A new version of FMRTE (#####) is available!").Replace("#####", AppPaths.Current.LatestVersionAvailable);
                return;
            }
            if (AppPaths.Current.LastTimeCheckedVersion == null)
            {
                FmrteCheckForUpdatesMessage = LanguageText.GetTextOrFallback("/MainWindow/Settings/General/FMRTEVersionStatusOutdated/@Name", "Information available is outdated, please press the button to check if there is a newer version available");
                return;
            }
            DateTime now = DateTimeProvider.NowProvider();
            // The null case has already returned above, so the cast reads a value here.
            var timeSpan = now.Subtract((DateTime) AppPaths.Current.LastTimeCheckedVersion);
            // Days counts whole days only: a check 6 days 23 hours ago gives 6 and counts as
            // current, while 7 days 1 hour gives 7 and falls through to the outdated message.
            if (timeSpan.Days < 7)
            {
                string translation = LanguageText.GetTextOrFallback("/MainWindow/Settings/General/FMRTEIsUptodate/@Name", "Your FMRTE version is up to date (last check was on #####)");
                string placeholder = "#####";
                DateTime dateTime = (DateTime)AppPaths.Current.LastTimeCheckedVersion;
                // Date and time use the current culture's short formats and are joined by a space
                // to fill the ##### placeholder.
                string arg = dateTime.ToShortDateString() + " ";
                dateTime = (DateTime)AppPaths.Current.LastTimeCheckedVersion;
                FmrteCheckForUpdatesMessage = translation.Replace(placeholder, string.Concat(arg, dateTime.ToShortTimeString()));
                FmrteIsUpToDate = true;
                return;
            }
            FmrteCheckForUpdatesMessage = LanguageText.GetTextOrFallback("/MainWindow/Settings/General/FMRTEVersionStatusOutdated/@Name", "Information available is outdated, please press the button to check if there is a newer version available");
        }

        public string SaveViewChanges()
        {
            Config config = AppPaths.Current;
            // An unchanged language skips reloading the text file and invalidating the translator.
            if (selectedLanguage != config.Language)
            {
                // SelectedLanguage holds a file name with its .xml extension, as listed by
                // FillAvailableLanguages, so combining it with the languages folder gives the file
                // to load.
                string file = Path.Combine(AppPaths.LanguagesFolder, selectedLanguage);
                LanguageText.SelectText(file);
                config.Language = SelectedLanguage;
                // The config holds the new language before the interface-changed notice and the
                // translator reset, so anything reacting to them sees it.
                config.RaiseInterfaceChanged();
                Translator.Instance.Invalidate();
            }
            config.Wages = SelectedWagesFormat;
            config.ShowAdditionalFutureTransferInfo = ShowAdditionalFutureTransferInfo;
            config.FreezePlayersAtStartup = FreezePlayersAtStartup;
            config.Distance = SelectedDistance;
            config.AlwaysReloadScreens = AlwaysReloadScreens;
            if (SelectedTheme != null)
            {
                // The theme flips only when the selection disagrees with UseDarkTheme. A null
                // selection, or any value other than "Dark" or "Light", leaves the theme as it is.
                if ((SelectedTheme.Equals("Dark") && !config.UseDarkTheme) || (SelectedTheme.Equals("Light") && config.UseDarkTheme))
                {
                    config.UseDarkTheme = !config.UseDarkTheme;
                    config.ChangeTheme();
                }
            }
            config.DebugMode = DebugMode;
            // A null currency keeps the stored one and skips ChangeCurrency.
            if (SelectedCurrency != null)
            {
                config.Currency = SelectedCurrency;
                config.ChangeCurrency();
            }
            // The changes above stay on the shared config in memory until this call persists them;
            // the method returns an empty string in every case.
            config.Save();
            return string.Empty;
        }

        public void UpdateCheckerResponse(bool newVersionAvailable, bool error)
        {
            // Both flags are ignored; the message is rebuilt from whatever version data the config
            // now holds.
            UpdateFmrteVersionStatus();
        }

        private LicenseStatusEnum GetActivationStatus()
        {
            try
            {
                return FrameworkHost.GetHost().validateLicense();
            }
            catch (Exception e)
            {
                FrameworkLog.GeneralLogger.Error(e);
                return LicenseStatusEnum.ActivationError;
            }
        }

        private void FillAvailableLanguages()
        {
            try
            {
                // Only the file names, with their .xml extension, are listed, and that is the form
                // SaveViewChanges later joins to the languages folder.
                AvailableLanguages =
                    Directory.EnumerateFiles(AppPaths.LanguagesFolder, "*.xml")
                        .Select(p => new FileInfo(p).Name);
            }
            catch (Exception e)
            {
                // On failure the error is logged and the previous language list stays in place.
                FrameworkLog.GeneralLogger.Error(e);
            }
        }

        private Task CheckForUpdates()
        {
            // Returns the updater's task, passing this view model along; the command runs it
            // through Task.Run without awaiting it.
            return UpdateChecker.TryLaunchUpdater(false, this);
        }
    }
}
