/*
 * Code-behind for the staff page. After loading its markup, it waits for the first DataContext
 * change. If the new context is a StaffPageViewModel, it passes the markup's tab items to that
 * view model.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.StaffMembers;

namespace DordaNix.Pages
{
    public class StaffPage : UserControl, IDataContextHost
    {
        private readonly TabControl tabControl;

        public StaffPage()
        {
            InitializeComponent();
            // Null if the markup has no control of this name; tab setup is then skipped.
            tabControl = this.FindControl<TabControl>("tabControl");
            // The handler must be attached after InitializeComponent, since FindControl above
            // needs the loaded markup.
            DataContextChanged += StaffPage_DataContextChanged;
        }

        private void StaffPage_DataContextChanged(object sender, EventArgs e)
        {
            // The handler detaches itself on the first change, whatever the outcome. If that first
            // context is not a StaffPageViewModel, later changes never set tabs.
            DataContextChanged -= StaffPage_DataContextChanged;
            if (tabControl == null)
            {
                return;
            }

            if (!(DataContext is StaffPageViewModel viewModel))
            {
                return;
            }

            viewModel.SetTabs(tabControl.Items.Cast<object>());
        }

        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);

        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
