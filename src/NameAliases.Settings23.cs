// The data-context interface of the views, which the position rate calculator's view names too.
global using IBaseView = IDataContextHost;
// The one settings-part interface, which the general settings name after the maker.
global using INorvatecSettingsView = Norvatec.Mvvm.Interfaces.IFmrteSettingsView;
// The one theme choice, which the general settings name after the maker.
global using NorvatecTheme = Norvatec.Framework.Settings.FmrteTheme;
// The translator of the interface texts, which the settings call by their own name.
global using SettingsTranslator = Norvatec.Mvvm.Localization.Translator;
