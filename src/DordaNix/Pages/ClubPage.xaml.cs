/*
 * Shows a club with tabs: after loading its XAML it finds the TabControl named tabControl, and on
 * the first DataContext change it hands that control's items to a ClubPageViewModel through
 * SetTabs.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;
using System.Linq;
using Norvatec.Mvvm.ViewModels.Clubs;

namespace DordaNix.Pages
{
    public class ClubPage : UserControl, IDataContextHost
    {
        private TabControl tabControl;

        public ClubPage()
        {
            InitializeComponent();
            // FindControl needs the loaded XAML, so this must follow InitializeComponent; if
            // nothing has that name, tabControl stays null and the handler does nothing.
            tabControl = this.FindControl<TabControl>("tabControl");
            this.DataContextChanged += Page_DataContextChanged;
        }

        private void Page_DataContextChanged(object sender, EventArgs e)
        {
            // Detaching first makes this one-shot, so a later DataContext gets no tabs, even if
            // the first was not a ClubPageViewModel.
            DataContextChanged -= Page_DataContextChanged;
            if (tabControl != null)
            {
                if (DataContext is ClubPageViewModel viewModel)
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
