/*
 * Keeps a tab control's selected tab in step with StaffMembersMassEditViewModel.SelectedTabIndex.
 * Each selection change is written to the view model, while the saved index is applied to the tab
 * control only once, on the first DataContext change that brings such a view model.
 * DataContextChanged is also exposed through IDataContextHost.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers;
using System;

namespace DordaNix.Views.MassEdit.StaffMembers
{
    public class StaffMembersMassEditView : UserControl, IDataContextHost
    {
        private readonly TabControl tabControl;

        public StaffMembersMassEditView()
        {
            InitializeComponent();
            // The XAML must contain a TabControl named tabControl, so the lookup and subscriptions
            // come after loading.
            tabControl = this.FindControl<TabControl>("tabControl");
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
            if (DataContext is StaffMembersMassEditViewModel viewModel)
            {
                viewModel.SelectedTabIndex = tabControl.SelectedIndex;
            }
        }

        private void When_DataContextChanged(object sender, EventArgs e)
        {
            if (DataContext is StaffMembersMassEditViewModel viewModel)
            {
                // Only an in-range index is restored: with 3 tabs, a saved 2 is applied and a
                // saved 3 is skipped.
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
