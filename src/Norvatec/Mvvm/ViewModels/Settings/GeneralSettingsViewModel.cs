/*
 * Backs the general settings page by copying values from the Config singleton into bindable
 * properties and writing the edited values back in SaveViewChanges, which ends by saving the
 * config. LoadView must run before the page is shown: it fills the option lists, then selects the
 * stored values, then refreshes the licence and update status. Licence state is read on demand
 * from the license manager, and the view is told to re-read it whenever activation or deactivation
 * completes, until UnloadViewModel detaches those handlers. Update status is built from values
 * kept in Config and rebuilt when the version checker calls back through UpdateCheckerResponse.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Norvatec.Framework.Currencies;
using Norvatec.Framework.Settings;
using Norvatec.Licensing.Models;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.Localization;
using Norvatec.Mvvm.ViewModels.User;
using System.Windows.Input;
using AsyncAwaitBestPractices.MVVM;

namespace Norvatec.Mvvm.ViewModels.Settings;

internal partial class GeneralSettingsViewModel : ViewModel, INorvatecSettingsView, IUpdateCheckerResponse {
    #region Private Attributes

    private bool alwaysReloadScreens;
    private bool dontChangeTitleBarColors;
    private bool debugMode;
    private bool experimentalFeatures;
    private IEnumerable<string> availableLanguages;
    private IEnumerable<NorvatecTheme> availableThemes;
    private IEnumerable<Currency> availableCurrencies;
    private IEnumerable<EnumDistance> distances;
    private IEnumerable<EnumWages> wagesFormats;
    private EnumWages selectedWagesFormat;
    private EnumDistance selectedDistance;
    private string selectedLanguage;
    private NorvatecTheme selectedTheme;
    private Currency selectedCurrency;
    /// <summary>
    /// Backs NeedsToCheckForUpdate: it is true when the last stored version check is at least seven
    /// days old.
    /// </summary>
    private bool norvatecIsUpToDate;
    private bool hasNewVersionAvailable;
    private string norvatecCheckForUpdatesMessage;
    private bool highlightBestRoleDutyAutomatically;
    private bool applyPresetsToHighlightedAttributesOnly;
    private bool reloadTransfersWhenOpeningFutureTransfers;
    /// <summary>
    /// Taken from the CurrencyManager singleton in the constructor; supplies the currency list and
    /// the current selection.
    /// </summary>
    private CurrencyManager currencyManager;
    private readonly UserAccountViewModel userAccountViewModel;
    /// <summary>
    /// Held so the constructor and UnloadViewModel subscribe and unsubscribe the same two handlers
    /// on the same instance.
    /// </summary>
    private readonly ILicenseManager licenseManager;
    #endregion Private Attributes

    #region Public Properties

    public ICommand ActivateNorvatecCommand { get; private set; }
    public ICommand DeactivateNorvatecCommand { get; private set; }
    public ICommand CheckForUpdatesCommand { get; private set; }
    public ICommand UpdateNorvatecCommand { get; private set; }

    public IEnumerable<EnumWages> WagesFormats {
        get => wagesFormats;
        set => RaiseAndSetIfChanged(ref wagesFormats, value);
    }

    public ICommand RestoreSettingsCommand { get; private set; }

    public ICommand OpenLogsFolderCommand { get; private set; }

    public EnumWages SelectedWagesFormat {
        get => selectedWagesFormat;
        set => RaiseAndSetIfChanged(ref selectedWagesFormat, value);
    }

    public IEnumerable<EnumDistance> Distances {
        get => distances;
        set => RaiseAndSetIfChanged(ref distances, value);
    }

    public EnumDistance SelectedDistance {
        get => selectedDistance;
        set => RaiseAndSetIfChanged(ref selectedDistance, value);
    }

    public IEnumerable<Currency> AvailableCurrencies {
        get => availableCurrencies;
        set => RaiseAndSetIfChanged(ref availableCurrencies, value);
    }

    public Currency SelectedCurrency {
        get => selectedCurrency;
        set => RaiseAndSetIfChanged(ref selectedCurrency, value);
    }

    public IEnumerable<string> AvailableLanguages {
        get => availableLanguages;
        set => RaiseAndSetIfChanged(ref availableLanguages, value);
    }

    public string SelectedLanguage {
        get => selectedLanguage;
        set => RaiseAndSetIfChanged(ref selectedLanguage, value);
    }

    public bool AlwaysReloadScreens {
        get => alwaysReloadScreens;
        set => RaiseAndSetIfChanged(ref alwaysReloadScreens, value);
    }

    public bool DontChangeTitleBarColors {
        get => dontChangeTitleBarColors;
        set => RaiseAndSetIfChanged(ref dontChangeTitleBarColors, value);
    }

    public bool DebugMode {
        get => debugMode;
        set => RaiseAndSetIfChanged(ref debugMode, value);
    }

    public bool ExperimentalFeatures {
        get => experimentalFeatures;
        set => RaiseAndSetIfChanged(ref experimentalFeatures, value);
    }

    /// <summary>
    /// Computed on every read, so it reflects the licence state at the moment the binding asks; it
    /// is false on any status other than LicenseValid, including the ActivationError returned when
    /// the check throws.
    /// </summary>
    public bool IsNorvatecActivated => GetActivationStatus() == LicenseStatusEnum.LicenseValid;

    public IEnumerable<NorvatecTheme> AvailableThemes {
        get => availableThemes;
        set => RaiseAndSetIfChanged(ref availableThemes, value);
    }

    public NorvatecTheme SelectedTheme {
        get => selectedTheme;
        set => RaiseAndSetIfChanged(ref selectedTheme, value);
    }

    public bool NeedsToCheckForUpdate {
        get => norvatecIsUpToDate;
        set => RaiseAndSetIfChanged(ref norvatecIsUpToDate, value);
    }

    public string NorvatecCheckForUpdatesMessage {
        get => norvatecCheckForUpdatesMessage;
        set => RaiseAndSetIfChanged(ref norvatecCheckForUpdatesMessage, value);
    }

    public bool IsNewVersionAvailable {
        get => hasNewVersionAvailable;
        set => RaiseAndSetIfChanged(ref hasNewVersionAvailable, value);
    }

    public bool ApplyPresetsToHighlightedAttributesOnly {
        get => applyPresetsToHighlightedAttributesOnly;
        set => RaiseAndSetIfChanged(ref applyPresetsToHighlightedAttributesOnly, value);
    }

    public bool HighlightBestRoleDutyAutomatically {
        get => highlightBestRoleDutyAutomatically;
        set => RaiseAndSetIfChanged(ref highlightBestRoleDutyAutomatically, value);
    }

    public bool ReloadTransfersWhenOpeningFutureTransfers {
        get => reloadTransfersWhenOpeningFutureTransfers;
        set => RaiseAndSetIfChanged(ref reloadTransfersWhenOpeningFutureTransfers, value);
    }

    #endregion Public Properties

    /// <summary>
    /// Wires the commands once; the settings values themselves are not loaded here but in LoadView.
    /// </summary>
    public GeneralSettingsViewModel(UserAccountViewModel userAccountViewModel) : base(false) {
        this.userAccountViewModel = userAccountViewModel;
        currencyManager = CurrencyManager.Instance();
        licenseManager = NorvatecLicensing.GetLicenseManager();
        // Both events share one handler, because either outcome only needs IsNorvatecActivated to
        // be re-read.
        licenseManager.ActivationCompleted += LicenseManager_ActivationOrDeactivationCompleted;
        licenseManager.DeactivationCompleted += LicenseManager_ActivationOrDeactivationCompleted;
        // After Config is reset, LoadView copies the reset values back into the page so the
        // controls match the config again.
        RestoreSettingsCommand = new AsyncCommand(() => {
            Config.Instance.Reset();
            LoadView();
            return Task.CompletedTask;
        });
        ActivateNorvatecCommand = new AsyncCommand(() => {
            // Passed to the account view model's activation command as its parameter.
            const bool activateIfInvalid = true;
            userAccountViewModel.ActivateNorvatecCommand.Execute(activateIfInvalid);
            return Task.CompletedTask;
        });
        // The account view model's command object is reused as is, so both pages trigger the same
        // deactivation logic.
        DeactivateNorvatecCommand = userAccountViewModel.DeactivateNorvatecCommand;
        OpenLogsFolderCommand = new AsyncCommand(() => {
            FileSystem.OpenFolder(Program.LogsDirectory);
            return Task.CompletedTask;
        });
        CheckForUpdatesCommand = new AsyncCommand(() => {
            // The message is set before the check starts, so the page shows progress right away;
            // the final message comes later from UpdateNorvatecVersionStatus once the checker
            // calls UpdateCheckerResponse on this instance.
            NorvatecCheckForUpdatesMessage = Translator.Instance.Translate("/MainWindow/Settings/General/CheckingForUpdates/@Name", "Checking for updates");
            BackgroundWorker worker = new BackgroundWorker {
                WorkerSupportsCancellation = true
            };
            worker.DoWork += (sender, _) => {
                // The check runs as a task started from the worker's thread, and this instance is
                // passed as the object that receives the result.
                Task.Run(() => NorvatecVersionChecker.IsNorvatecUptodateAsync(isNeededToCheckForUpdates: false, updateCheckerResponse: this));
            };
            worker.RunWorkerAsync();
            return Task.CompletedTask;
        });
        UpdateNorvatecCommand = new AsyncCommand(() => {
            const string exeName = "NORVATEC24";
            try {
                // The download page is opened only for builds the checker does not report as the
                // store version.
                if (!NorvatecVersionChecker.IsStoreVersion()) {
                    // Windows gets the bare name and other platforms an "i" prefix. After
                    // lowercasing this gives "norvatec24" or "inorvatec24" as the last URL
                    // segment.
                    string fileName = $"{(RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? string.Empty : "i")}{exeName}";
                    string url = $"https://www.downloads-site.example/download/{fileName.ToLower()}";
                    FileSystem.OpenUrl(url, "update-norvatec");
                }
            } catch {
            }

            return Task.CompletedTask;
        });
    }

    #region Public Methods

    public void LoadView() {
        FillAvailableLanguages();
        // The option lists come from every value of each enum, so adding an enum member adds it to
        // the matching list.
        WagesFormats = Enum.GetValues(typeof(EnumWages)).Cast<EnumWages>();
        AvailableThemes = Enum.GetValues(typeof(NorvatecTheme)).Cast<NorvatecTheme>();
        Distances = Enum.GetValues(typeof(EnumDistance)).Cast<EnumDistance>();
        // Runs after the lists are filled, because the language selection is looked up in
        // AvailableLanguages.
        LoadBindings();
        // IsNorvatecActivated is computed, so it raises no change of its own and must be signalled
        // here.
        RaisePropertyChanged(nameof(IsNorvatecActivated));
        // Shows the message for the stored update state, without contacting the update service.
        UpdateNorvatecVersionStatus();
    }

    public override void UnloadViewModel() {
        base.UnloadViewModel();
        licenseManager.ActivationCompleted -= LicenseManager_ActivationOrDeactivationCompleted;
        licenseManager.DeactivationCompleted -= LicenseManager_ActivationOrDeactivationCompleted;
    }

    private void UpdateNorvatecVersionStatus() {
        // Both flags are cleared first so that each branch below only sets the ones it needs.
        NeedsToCheckForUpdate = false;
        IsNewVersionAvailable = false;
        if (Config.Instance.NewVersionAvailable) {
            IsNewVersionAvailable = true;
            NorvatecCheckForUpdatesMessage = Translator.Instance.Translate("/MainWindow/Settings/General/NORVATECNewVersionAvailable/@Name", "A new version of NORVATEC (#####) is available!")
                .Replace("#####", Config.Instance.LatestVersionAvailable);
        } else {
            // Measures how long ago the last check was; a check time in the future gives a
            // negative span and falls into the up-to-date branch.
            TimeSpan span = DateTime.Now.Subtract(Config.Instance.LastTimeCheckedVersion);
            // Counts whole days only: 6 days and 23 hours gives Days = 6, which still shows the
            // up-to-date message, while exactly 7 days asks the user to check again.
            if (span.Days >= 7) {
                NorvatecCheckForUpdatesMessage = Translator.Instance.Translate("/MainWindow/Settings/General/NORVATECVersionStatusOutdated/@Name", "Information available is outdated, please press the button to check if there is a newer version available");
                NeedsToCheckForUpdate = true;
            } else {
                string currentlyUsingVersion = Translator.Instance.Translate("/MainWindow/Settings/General/NORVATECIsUptodate/@Name", "Your NORVATEC version is up to date (last check was on #####)");
                // The placeholder is replaced with the last check's short date and short time
                // joined by a space.
                NorvatecCheckForUpdatesMessage = currentlyUsingVersion.Replace("#####", Config.Instance.LastTimeCheckedVersion.ToShortDateString() + " " + Config.Instance.LastTimeCheckedVersion.ToShortTimeString());
            }
        }
    }

    public string SaveViewChanges() {
        Config config = Config.Instance;
        // A null selection, which happens when no language file matched, keeps the current
        // language. Otherwise the new translation file is loaded before the config switches
        // language, and the translator is invalidated last.
        if (SelectedLanguage != null && SelectedLanguage != config.Language) {
            Translator.Instance.LoadFile(Path.Combine(Program.LanguagesDirectory, SelectedLanguage));
            config.Language = SelectedLanguage;
            config.ChangeLanguage();
            Translator.Instance.Invalidate();
        }
        config.Wages = SelectedWagesFormat;
        config.ExperimentalFeatures = ExperimentalFeatures;
        config.DontChangeTitleBarColors = DontChangeTitleBarColors;
        // The theme is applied only when it differs, whereas the plain values around it are copied
        // each time.
        if (SelectedTheme != config.Theme) {
            config.Theme = SelectedTheme;
            config.ChangeTheme();
        }

        config.DebugMode = DebugMode;
        config.Distance = SelectedDistance;
        config.AlwaysReloadScreens = AlwaysReloadScreens;
        SaveFreezerAndTransferChoices(config);
        // ChangeCurrency runs whenever a currency is selected, even if it is the same one as
        // before.
        if (SelectedCurrency != null) {
            config.SelectedCurrencyName = SelectedCurrency.Name;
            config.ChangeCurrency();
        }

        config.ApplyPresetsToHighlightedAttributesOnly = ApplyPresetsToHighlightedAttributesOnly;
        config.HighlightBestRoleDutyAutomatically = HighlightBestRoleDutyAutomatically;
        config.ReloadTransfersWhenOpeningFutureTransfers = ReloadTransfersWhenOpeningFutureTransfers;
        // Every value set above stays in memory only until this save.
        config.Save();
        // Always returns an empty string.
        return string.Empty;
    }

    public void UpdateCheckerResponse(bool newVersionAvailable, bool error) {
        // Both arguments are ignored; the status is rebuilt from the values stored in Config.
        UpdateNorvatecVersionStatus();
    }

    #endregion Public Methods

    private LicenseStatusEnum GetActivationStatus() {
        try {
            // Asks the licensing entry point for its manager on each call instead of using the
            // licenseManager field.
            return NorvatecLicensing.GetLicenseManager().GetActivationStatus();
        } catch (Exception e) {
            Log.Error(e);
            return LicenseStatusEnum.ActivationError;
        }
    }

    private void FillAvailableLanguages() {
        try {
            // Lists the bare file names, such as "en.xml", of the XML files in the languages
            // folder. The query is deferred, so the folder is read again each time the list is
            // enumerated. If this line throws, the error is logged and AvailableLanguages keeps
            // its previous value, which is null on the first load.
            AvailableLanguages = Directory.EnumerateFiles(Program.LanguagesDirectory, "*.xml").Select(p => new FileInfo(p).Name);
        } catch (Exception e) {
            Log.Error(e);
        }
    }

    private void LoadBindings() {
        Config config = Config.Instance;
        // Picks the first file name, in enumeration order, that starts with the stored language;
        // for a stored "en" this matches "en.xml". It is null when the list is null or nothing
        // matches.
        SelectedLanguage = AvailableLanguages?.FirstOrDefault(p => p.StartsWith(Config.Instance.Language));
        SelectedWagesFormat = config.Wages;
        ExperimentalFeatures = config.ExperimentalFeatures;
        DontChangeTitleBarColors = config.DontChangeTitleBarColors;
        DebugMode = config.DebugMode;
        ApplyPresetsToHighlightedAttributesOnly = config.ApplyPresetsToHighlightedAttributesOnly;
        HighlightBestRoleDutyAutomatically = config.HighlightBestRoleDutyAutomatically;
        ReloadTransfersWhenOpeningFutureTransfers = config.ReloadTransfersWhenOpeningFutureTransfers;
        SelectedDistance = config.Distance;
        SelectedTheme = config.Theme;
        // Replaces the currency list and then selects the manager's current currency, so the
        // selection refers to an item of the new list.
        LoadCurrencies();
        AlwaysReloadScreens = config.AlwaysReloadScreens;
        LoadFreezerAndTransferChoices(config);
    }

    private void LoadCurrencies() {
        AvailableCurrencies = currencyManager.Currencies;
        SelectedCurrency = currencyManager.GetSelectedCurrency();
    }

    private void LicenseManager_ActivationOrDeactivationCompleted(object sender, LicenseStatusEnum e) {
        // Only raises the change notification; the binding then reads IsNorvatecActivated again,
        // which queries the license manager.
        RaisePropertyChanged(nameof(IsNorvatecActivated));
    }
}
