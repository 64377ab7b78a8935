/*
 * A sample window whose combo box swaps the window's first style slot between a light and a dark
 * theme. Both themes are built once, when the window is constructed.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Markup.Xaml;

namespace DordaNix
{
    public class ControlSamplesWindow : Window
    {
        public ControlSamplesWindow()
        {
            this.InitializeComponent();

            var lightTheme = new StyleInclude(new Uri("avares://DordaNix"))
            {
                Source = new Uri("avares://DordaNix/Assets/Styles/LightTheme.axaml")
            };

            var darkTheme = new StyleInclude(new Uri("avares://DordaNix"))
            {
                Source = new Uri("avares://DordaNix/Assets/Styles/DarkTheme.axaml")
            };

            var themes = this.Get<ComboBox>("Themes");
            themes.SelectionChanged += (sender, e) =>
            {
                // Index 0 selects light and 1 selects dark; any other index, such as -1 with
                // nothing selected, leaves the current theme in place.
                switch (themes.SelectedIndex)
                {
                    case 0:
                        this.Styles[0] = lightTheme;
                        break;
                    case 1:
                        this.Styles[0] = darkTheme;
                        break;
                }
            };
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private static CultureInfo CloneAndSetCurrency(CultureInfo culture, string currencySymbol)
        {
            // Cloning gives a writable copy, so setting the currency symbol leaves the culture
            // that was passed in unchanged.
            var clone = culture.Clone() as CultureInfo;
            clone.NumberFormat.CurrencySymbol = currencySymbol;

            return clone;
        }
    }
}
