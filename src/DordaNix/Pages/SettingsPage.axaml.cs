using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.Settings;

namespace DordaNix.Pages
{
    public class SettingsPage : UserControl, IDataContextHost
    {
        public SettingsPage()
        {
            InitializeComponent();
            // The page creates its own view model after the XAML is loaded, replacing any
            // DataContext set earlier.
            DataContext = new SettingsViewModel();
        }

        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);

        /// <summary>
        /// Routes IDataContextHost subscriptions to the control's own DataContextChanged, so both
        /// raise the same event.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
