using System;
using System.IO;
using Avalonia.Markup.Xaml.Styling;

namespace DordaNix
{
    public partial class MainWindow
    {
        private const string FontSettingsFolder = "avares://DordaNix/Source/DesktopClient/DordaNix/Resources/";

        /// <summary>
        /// Loads the settings and the language they name, follows their theme and language
        /// changes, and applies both to the window.
        /// </summary>
        private void InitializeFmrte()
        {
            ProfileHolder.Profile = new Implementations.AvaloniaDispatcher();
            CacheHolder.Cache = new Implementations.AvaloniaFmrteWindows();
            ErrorDialogs.Dialog(new Implementations.MessageBox());
            fmrteConfig = AppPaths.Current.Load();
            LanguageText.SelectText(Path.Combine(AppPaths.LanguagesFolder, fmrteConfig.Language ?? Norvatec.Framework.Settings.Config.DefaultLanguageFile));
            fmrteConfig.ThemeChanged += FmrteConfig_ThemeChanged;
            fmrteConfig.LanguageChanged += FmrteConfig_LanguageChanged;

            lightTheme = CreateStyleInclude("avares://DordaNix/Assets/Styles/LightTheme.axaml");
            darkTheme = CreateStyleInclude("avares://DordaNix/Assets/Styles/DarkTheme.axaml");
            defaultFontSettings = CreateStyleInclude(FontSettingsFolder + "DefaultFontSettings.xaml");
            chineseFontSettings = CreateStyleInclude(FontSettingsFolder + "ChineseFontSettings.xaml");
            koreanFontSettings = CreateStyleInclude(FontSettingsFolder + "KoreanFontSettings.xaml");
            thaiFontSettings = CreateStyleInclude(FontSettingsFolder + "ThaiFontSettings.xaml");

            ChangeTheme(fmrteConfig.UseDarkTheme);
            ChangeLanguage();
            DataContext = new Norvatec.Mvvm.ViewModels.MainWindowViewModel(ProfileHolder.Profile, new Factories.TabItemFactory());
        }

        private static StyleInclude CreateStyleInclude(string source)
        {
            return new StyleInclude(new Uri("avares://DordaNix")) { Source = new Uri(source) };
        }

        /// <summary>
        /// Both themes are removed first, so switching never stacks them.
        /// </summary>
        private void ChangeTheme(bool useDarkTheme)
        {
            Styles.Remove(lightTheme);
            Styles.Remove(darkTheme);
            Styles.Add(useDarkTheme ? darkTheme : lightTheme);
        }
    }
}
