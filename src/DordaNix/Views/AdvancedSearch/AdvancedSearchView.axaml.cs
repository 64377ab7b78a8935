/*
 * Keeps the outer tab control and the AdvancedSearchViewModel in step. Whenever a view model
 * arrives as DataContext, its saved SelectedTabIndex is pushed into the tab control. Each tab
 * change writes the index back and stores the matching child search view model in
 * SelectedViewModel. The tab control must be looked up only after the markup has loaded.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;

using Norvatec.Mvvm.ViewModels.AdvancedSearch;

namespace DordaNix.Views.AdvancedSearch
{
    public class AdvancedSearchView : UserControl
    {
        private readonly TabControl tabControl;

        public AdvancedSearchView()
        {
            InitializeComponent();
            // This handler stays subscribed, so every later view model also restores its own saved
            // tab.
            DataContextChanged += AdvancedSearchView_DataContextChanged;
            tabControl = this.FindControl<TabControl>("tabControl");
            tabControl.SelectionChanged += TabControl_SelectionChanged;
        }

        private void AdvancedSearchView_DataContextChanged(object sender, EventArgs e)
        {
            var viewModel = DataContext as AdvancedSearchViewModel;

            if (viewModel == null)
                return;

            // An index at or beyond the tab count, such as 3 with three tabs, is skipped and the
            // current tab is kept. If the assignment changes the selection, the SelectionChanged
            // handler below also runs.
            if (tabControl.ItemCount > viewModel.SelectedTabIndex)
                tabControl.SelectedIndex = viewModel.SelectedTabIndex;
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as AdvancedSearchViewModel;

            if (viewModel == null)
                return;

            // The index is stored first, so it is kept even when no child view model can be
            // matched.
            viewModel.SelectedTabIndex = tabControl.SelectedIndex;
            var itemViewModel = GetSelectdItemViewModel(viewModel);

            viewModel.SelectedViewModel = itemViewModel;
        }

        private Norvatec.Mvvm.ViewModels.ViewModel GetSelectdItemViewModel(AdvancedSearchViewModel viewModel)
        {
            if (tabControl.SelectedItem == null)
                return null;

            // Only TabItem entries are mapped; any other kind of item leaves SelectedViewModel
            // null.
            if (tabControl.SelectedItem is TabItem item)
                return GetViewModelFromTabItem(item, viewModel);

            return null;
        }

        /// <summary>
        /// Picks the child view model by the type of view shown in the tab; content of any other
        /// type yields null.
        /// </summary>
        private static Norvatec.Mvvm.ViewModels.ViewModel GetViewModelFromTabItem(TabItem tabItem, AdvancedSearchViewModel viewModel)
        {
            if (tabItem is TabItem item)
            {
                if (item.Content is Players.PlayersAdvancedSearchView)
                    return viewModel.PlayersAdvancedSearch;

                if (item.Content is StaffMembers.StaffMembersAdvancedSearchView)
                    return viewModel.StaffMembersAdvancedSearch;

                if (item.Content is Clubs.ClubsAdvancedSearchView)
                    return viewModel.ClubsAdvancedSearch;
            }

            return null;
        }
    }
}
