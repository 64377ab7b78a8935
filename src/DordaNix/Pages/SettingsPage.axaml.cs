/*
 * Code-behind for the settings page. It loads the markup, sets its own view model built on the
 * sign-in service, and passes the markup's tabs to that view model.
 */
using System;
using System.Linq;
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
            // The same sign-in instance fills all four service arguments of UserAccountViewModel.
            var signIn = SignIn.SignInServiceStandIn.Instance;
            // DataContext is set here instead of from outside, and it must be set before the
            // SetTabs call below, which casts it back to SettingsPageViewModel.
            DataContext = new SettingsPageViewModel(new Norvatec.Mvvm.ViewModels.User.UserAccountViewModel(signIn, signIn, signIn, signIn, UrlManagerProvider.Get(), FrameworkLog.Default));
            // Its tabs are the markup's, as the other tabbed pages hand theirs on.
            ((SettingsPageViewModel)DataContext).SetTabs(this.FindControl<TabControl>("tabControl").Items.Cast<object>());
        }

        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);

        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
