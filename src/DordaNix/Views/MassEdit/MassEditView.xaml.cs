/*
 * Keeps a tab control and a MassEditViewModel in step in both directions. When the data context
 * becomes such a view model, its stored tab index is pushed into the tab control. When the user
 * switches tabs, the new index and the editor view model for that tab are written back.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels;
using Norvatec.Mvvm.ViewModels.MassEdit;

namespace DordaNix.Views.MassEdit
{
    public partial class MassEditView : UserControl
    {
        /// <summary>
        /// Looked up by name once the XAML is loaded; the constructor subscribes to it at once, so
        /// the markup must hold a TabControl named tabControl.
        /// </summary>
        private readonly TabControl tabControl;

        public MassEditView()
        {
            InitializeComponent();
            DataContextChanged += AdvancedSearchView_DataContextChanged;
            tabControl = this.FindControl<TabControl>("tabControl");
            tabControl.SelectionChanged += TabControl_SelectionChanged;
        }

        private void AdvancedSearchView_DataContextChanged(object sender, EventArgs e)
        {
            MassEditViewModel viewModel = DataContext as MassEditViewModel;

            if (viewModel != null)
			{
				// Restores the saved tab only if that index exists, e.g. with three tabs a stored
				// 3 is skipped; if the index changes, SelectionChanged fires and writes the index
				// and editor back.
				if (tabControl.ItemCount > viewModel.SelectedTabIndex)
					tabControl.SelectedIndex = viewModel.SelectedTabIndex;
            }
		}

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Stores the chosen tab and the editor it shows in the view model, as the advanced search
        /// view does; with no tab selected, -1 and null are stored.
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataContext is MassEditViewModel viewModel)
            {
                viewModel.SelectedTabIndex = tabControl.SelectedIndex;
                viewModel.SelectedViewModel = GetSelectdItemViewModel(viewModel);
            }
        }

        private ViewModel GetSelectdItemViewModel(MassEditViewModel viewModel)
        {
            // With nothing selected the editor is null, matching the -1 index stored with it.
            if (tabControl.SelectedItem == null)
                return null;

            if (tabControl.SelectedItem is TabItem tabItem)
                return GetViewModelFromTabItem(tabItem, viewModel);

            return null;
        }

        private static ViewModel GetViewModelFromTabItem(
            TabItem tabItem,
            MassEditViewModel viewModel)
        {
            if (tabItem != null)
            {
                // Maps the tab's content type to the view model's matching editor; content of any
                // other type gives null.
                if (tabItem.Content is Players.PlayersMassEditView)
                    return viewModel.PlayersMassEdit;
                if (tabItem.Content is StaffMembers.StaffMembersMassEditView)
                    return viewModel.StaffMembersMassEdit;
                if (tabItem.Content is Clubs.ClubsMassEditView)
                    return viewModel.ClubsMassEdit;
            }

            return null;
        }
    }
}
