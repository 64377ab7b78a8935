/*
 * Gamer page that finds the TabControl named tabControl after loading its XAML and, on the first
 * DataContext change, hands the control's items to a GamerPageViewModel through SetTabs.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.Gamers;

namespace DordaNix.Pages
{
    public class GamerPage : UserControl, IDataContextHost
    {
        private readonly TabControl tabControl;

        public GamerPage()
        {
            InitializeComponent();
            // This lookup must come after InitializeComponent; a null result makes the handler
            // skip SetTabs.
            tabControl = this.FindControl<TabControl>("tabControl");
            this.DataContextChanged += StaffPage_DataContextChanged;
        }

        private void StaffPage_DataContextChanged(object sender, EventArgs e)
        {
            // Unsubscribed first, so the tabs are set only once even if DataContext changes again.
            DataContextChanged -= StaffPage_DataContextChanged;
            if (tabControl != null)
            {
                if (DataContext is GamerPageViewModel viewModel)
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
