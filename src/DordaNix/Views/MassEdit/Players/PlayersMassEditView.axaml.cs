/*
 * Keeps a tab control's selected tab in step with PlayersMassEditViewModel.SelectedTabIndex. Every
 * selection change is written to the view model, while the saved index is applied to the tab
 * control only once, on the first DataContext change that brings such a view model.
 * DataContextChanged is also exposed through IDataContextHost.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.MassEdit.Players;
using System;

namespace DordaNix.Views.MassEdit.Players
{
    public class PlayersMassEditView : UserControl, IDataContextHost
    {
        private readonly TabControl tabControl;

        public PlayersMassEditView()
        {
            InitializeComponent();
            // The XAML must contain a TabControl named playersTabControl, so the lookup and
            // subscriptions come after loading.
            tabControl = this.FindControl<TabControl>("playersTabControl");
            tabControl.SelectionChanged += TabControl_SelectionChanged;
            DataContextChanged += When_DataContextChanged;
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes made before a matching view model is assigned are not recorded, so
            // they cannot overwrite the saved index.
            if (DataContext is PlayersMassEditViewModel viewModel)
            {
                viewModel.SelectedTabIndex = tabControl.SelectedIndex;
            }
        }
        
        private void When_DataContextChanged(object sender, EventArgs e)
        {
            if (DataContext is PlayersMassEditViewModel viewModel)
            {
                // Only an index the tab control can show is restored: with 5 tabs, a saved 4 is
                // applied and a saved 5 is skipped.
                if (tabControl.ItemCount > viewModel.SelectedTabIndex)
                {
                    tabControl.SelectedIndex = viewModel.SelectedTabIndex;
                }
                // Unsubscribing makes the restore happen once; while the DataContext is some other
                // object, the handler stays attached until a matching view model arrives.
                DataContextChanged -= When_DataContextChanged;
            }
        }

        event EventHandler IDataContextHost.DataContextChanged
        {
            add { DataContextChanged += value; }
            remove { DataContextChanged -= value; }
        }
    }
}
