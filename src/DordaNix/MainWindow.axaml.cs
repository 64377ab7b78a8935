/*
 * Main application window: after its markup loads it registers a clipboard wrapper as the shared
 * session. It reacts to configuration events by switching theme or by swapping the
 * application-wide font style to suit the current language. The theme and font style includes are
 * held in fields so the same instances can be removed and re-added on each change.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Styling;
using Norvatec.Framework;
using Norvatec.Framework.Settings;
using Norvatec.Mvvm.ViewModels;
using DordaNix.Implementations;

namespace DordaNix
{
    public partial class MainWindow : Window
    {
        private Norvatec.Framework.Settings.Config fmrteConfig;

        private StyleInclude lightTheme;
        private StyleInclude darkTheme;

        private StyleInclude defaultFontSettings;
        private StyleInclude chineseFontSettings;
        private StyleInclude koreanFontSettings;
        private StyleInclude thaiFontSettings;


        public MainWindow()
        {
            InitializeComponent();

            InitializeFmrte();
        }

        /// <summary>
        /// The clipboard wrapper is created from this window's clipboard only after the markup has
        /// loaded.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
            SessionHolder.Session = new AvaloniaClipboard(Clipboard);
        }

        private void ChangeLanguage(Avalonia.Styling.Styles styles)
        {
            var fontKey = "MainWindow/LangInfo/Font";
            // All four font styles are removed first so that at most one is present after the
            // switch.
            styles.Remove(defaultFontSettings);
            styles.Remove(chineseFontSettings);
            styles.Remove(koreanFontSettings);
            styles.Remove(thaiFontSettings);
            
            string fontName;
            // A null or empty font name falls back to the default fonts. Names compare
            // case-insensitively, so "KOREAN" selects the Korean fonts, and an unknown name such
            // as "Greek" adds no font style.
            if(string.IsNullOrEmpty(fontName = LanguageText.GetName(fontKey)))
            {
                styles.Add(defaultFontSettings);
            }
else if(fontName.Equals("Chinese", StringComparison.InvariantCultureIgnoreCase))
            {
                styles.Add(chineseFontSettings);
            }
else if(fontName.Equals("Korean", StringComparison.InvariantCultureIgnoreCase))
            {
                styles.Add(koreanFontSettings);
            }
else if(fontName.Equals("Thai", StringComparison.InvariantCultureIgnoreCase))
            {
                styles.Add(thaiFontSettings);
            }
        }

        private void FmrteConfig_ThemeChanged(object sender, EventArgs e)
        {
            ChangeTheme(fmrteConfig.UseDarkTheme);
        }

        private void FmrteConfig_LanguageChanged(object sender, EventArgs e)
        {
            ChangeLanguage();
        }

        private void ChangeLanguage()
        {
            // Applied to the application-wide styles so every window picks up the new fonts; in
            // Avalonia 11 a style has one owner, so it is not added to the window as well.
            ChangeLanguage(Avalonia.Application.Current.Styles);
        }
        
    }
}
