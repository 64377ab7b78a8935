/*
 * Keeps the inner tab control in step with StaffMembersAdvancedSearchViewModel.SelectedTabIndex.
 * The first view model received restores its saved tab, and later tab changes write the index
 * back. DataContextChanged is exposed through IDataContextHost by forwarding to the base event.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

using Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers;

using System;

namespace DordaNix.Views.AdvancedSearch.StaffMembers
{
    public class StaffMembersAdvancedSearchView : UserControl, IDataContextHost
    {
        private readonly TabControl tabControl;

        public StaffMembersAdvancedSearchView()
        {
            InitializeComponent();
            // The lookup needs the markup loaded by the previous call, and the name must match the
            // one used there.
            tabControl = this.FindControl<TabControl>("staffMembersTabControl");
            DataContextChanged += StaffMembersAdvancedSearchView_DataContextChanged;
            tabControl.SelectionChanged += TabControl_SelectionChanged;
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as StaffMembersAdvancedSearchViewModel;

            if (viewModel != null)
                viewModel.SelectedTabIndex = tabControl.SelectedIndex;
        }

        private void StaffMembersAdvancedSearchView_DataContextChanged(object sender, EventArgs e)
        {
            var viewModel = DataContext as StaffMembersAdvancedSearchViewModel;

            if (viewModel == null)
                return;

            // An index at or beyond the tab count keeps the current tab; for example, 7 with seven
            // tabs is skipped.
            if (tabControl.ItemCount > viewModel.SelectedTabIndex)
                tabControl.SelectedIndex = viewModel.SelectedTabIndex;

            // After the first view model restores its tab, later DataContext changes no longer
            // move the selection.
            DataContextChanged -= StaffMembersAdvancedSearchView_DataContextChanged;
        }

        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
