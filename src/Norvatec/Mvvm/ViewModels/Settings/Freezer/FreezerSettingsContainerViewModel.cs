/*
 * Holds two freezer settings trees, one for players and one for staff, each titled with a
 * translated label. LoadView fills both from the current user settings through a matching
 * attribute provider, and SaveViewChanges writes both back before applying and saving.
 */
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.Localization;
using ReactiveUI;

namespace Norvatec.Mvvm.ViewModels.Settings.Freezer
{
    internal class FreezerSettingsContainerViewModel : ViewModel, IFmrteSettingsView
    {
        private FreezerSettingsViewModel players;
        private FreezerSettingsViewModel staff;

        public FreezerSettingsContainerViewModel()
            : base(isLocalizable: false)
        {
            string playerTranslation = Translator.Instance["TreeView/Player"];
            string staffTranslation = Translator.Instance["TreeView/Staff"];

            Players = new FreezerSettingsViewModel(playerTranslation);
            Staff = new FreezerSettingsViewModel(staffTranslation);
        }

        public FreezerSettingsViewModel Players
        {
            get => players;
            set => this.RaiseAndSetIfChanged(ref players, value);
        }

        public FreezerSettingsViewModel Staff
        {
            get => staff;
            set => this.RaiseAndSetIfChanged(ref staff, value);
        }

        public void LoadView()
        {
            Players.LoadView(UserSettings.Current.Freezer.Player, new FreezablePlayerAttributesProvider());
            Staff.LoadView(UserSettings.Current.Freezer.Staff, new FreezableStaffAttributesProvider());
        }

        public string SaveViewChanges()
        {
            Players.SaveViewChanges(UserSettings.Current.Freezer.Player);
            Staff.SaveViewChanges(UserSettings.Current.Freezer.Staff);
            // Runs only after both sections are written, so the applied settings hold the new
            // player and staff choices before they are saved.
            UserSettings.Current.ApplyFreezerSettings();

            UserSettings.Current.Save();
            // Always returns an empty string; no step here yields another value.
            return string.Empty;
        }
    }
}
