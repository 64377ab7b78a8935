/*
 * Nation page that passes its TabControl's items to a NationPageViewModel through SetTabs on a
 * DataContext change, after the handler has detached itself.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;
using System.Linq;
using Norvatec.Mvvm.ViewModels.Nations;

namespace DordaNix.Pages
{
    public partial class NationPage : UserControl, IDataContextHost
    {
        private readonly TabControl tabControl;

        private void NationPage_DataContextChanged(object sender, EventArgs e)
        {
            // Removing the handler first means one subscription acts at most once, whatever
            // DataContext holds.
            DataContextChanged -= NationPage_DataContextChanged;
            if (tabControl != null)
            {
                if (DataContext is NationPageViewModel viewModel)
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
