/*
 * Hosts two exporter settings editors, one for players and one for staff. LoadView fills each from
 * its own export section of the user settings, and SaveViewChanges writes both back before saving
 * once.
 */
using Norvatec.Framework.ExposableProperties;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Settings.Exporters
{
    internal class ExportersSettingsContainerViewModel : ViewModel, IFmrteSettingsView
    {
        private ExporterSettingsViewModel players;
        private ExporterSettingsViewModel staff;
        
        public ExportersSettingsContainerViewModel() : base(false)
        {
            // Whatever the local names say, the "TreeView/Player" text becomes the Players header
            // and "TreeView/Staff" the Staff header.
            string staffHeader = Localization.Translator.Instance["TreeView/Player"];
            string playersHeader = Localization.Translator.Instance["TreeView/Staff"];

            Players = new ExporterSettingsViewModel(staffHeader);
            Staff = new ExporterSettingsViewModel(playersHeader);
        }

        public ExporterSettingsViewModel Players { get => players; set => RaiseAndSetIfChanged(ref players, value); }
        public ExporterSettingsViewModel Staff { get => staff; set => RaiseAndSetIfChanged(ref staff, value); }

        public void LoadView()
        {
            Players.LoadView(UserSettings.Instance.Exporters.Player, PropertiesBuilderContext.Export);
            Staff.LoadView(UserSettings.Instance.Exporters.Staff, PropertiesBuilderContext.Export);
        }

        public string SaveViewChanges()
        {
            Players.SaveViewChanges(UserSettings.Instance.Exporters.Player);
            Staff.SaveViewChanges(UserSettings.Instance.Exporters.Staff);

            // Both sections are written before this, so one save covers both; the result is always
            // an empty string.
            UserSettings.Instance.Save();

            return string.Empty;
        }
    }
}
