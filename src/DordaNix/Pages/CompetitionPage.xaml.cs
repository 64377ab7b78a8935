/*
 * Competition page that passes its TabControl's items to a CompetitionPageViewModel through
 * SetTabs on a DataContext change, after the handler has detached itself.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;
using System.Linq;
using Norvatec.Mvvm.ViewModels.Competitions;

namespace DordaNix.Pages
{
    public partial class CompetitionPage : UserControl, IDataContextHost
    {
        private TabControl tabControl;

        private void Page_DataContextChanged(object sender, EventArgs e)
        {
            // Removed before the checks, so one subscription fires at most once, whether or not
            // the tabs were set.
            DataContextChanged -= Page_DataContextChanged;
            if (tabControl != null)
            {
                if (DataContext is CompetitionPageViewModel viewModel)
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
