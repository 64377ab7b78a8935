/*
 * Keeps the inner tab control in step with PlayersAdvancedSearchViewModel.SelectedTabIndex. The
 * first view model received restores its saved tab, and each later tab change writes the new index
 * back. DataContextChanged is also exposed through IDataContextHost by forwarding to the base
 * event.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

using Norvatec.Mvvm.ViewModels.AdvancedSearch.Players;

using System;

namespace DordaNix.Views.AdvancedSearch.Players
{
    public class PlayersAdvancedSearchView : UserControl, IDataContextHost
    {
        private readonly TabControl tabControl;

        public PlayersAdvancedSearchView()
        {
            InitializeComponent();
            // The name must match the TabControl in the markup, which exists only after it loads.
            tabControl = this.FindControl<TabControl>("playersTabControl");
            DataContextChanged += PlayersAdvancedSearchView_DataContextChanged;
            tabControl.SelectionChanged += TabControl_SelectionChanged;
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as PlayersAdvancedSearchViewModel;

            if (viewModel != null)
                viewModel.SelectedTabIndex = tabControl.SelectedIndex;
        }

        private void PlayersAdvancedSearchView_DataContextChanged(object sender, EventArgs e)
        {
            var viewModel = DataContext as PlayersAdvancedSearchViewModel;

            if (viewModel == null)
                return;

            // An out-of-range index, such as 5 with four tabs, leaves the current tab selected.
            if (tabControl.ItemCount > viewModel.SelectedTabIndex)
                tabControl.SelectedIndex = viewModel.SelectedTabIndex;

            // Unsubscribing here means only the first view model restores its tab; a null or
            // other-typed context returns earlier and keeps the handler attached.
            DataContextChanged -= PlayersAdvancedSearchView_DataContextChanged;
        }

        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
