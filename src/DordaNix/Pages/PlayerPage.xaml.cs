/*
 * Player page that finds the TabControl named tabControl after loading its XAML and, on the first
 * DataContext change, hands the control's items to a PlayerPageViewModel through SetTabs.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;
using System.Linq;
using Norvatec.Mvvm.ViewModels.Players;

namespace DordaNix.Pages
{
    public class PlayerPage : UserControl, IDataContextHost
    {
        private readonly TabControl tabControl;

        public PlayerPage()
        {
            InitializeComponent();
            // This lookup must follow InitializeComponent; if no control has that name, tabControl
            // stays null and no tabs are set.
            tabControl = this.FindControl<TabControl>("tabControl");
            this.DataContextChanged += PlayerPage_DataContextChanged;
        }

        private void PlayerPage_DataContextChanged(object sender, EventArgs e)
        {
            // Detaching first keeps this to one run, so a later DataContext is not given the tabs.
            DataContextChanged -= PlayerPage_DataContextChanged;
            if (tabControl != null)
            {
                if (DataContext is PlayerPageViewModel viewModel)
                {
                    viewModel.SetTabs(tabControl.Items.Cast<object>());
                }
            }
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
