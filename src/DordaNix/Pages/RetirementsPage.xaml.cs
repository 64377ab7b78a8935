/*
 * Retirements list that finds the NorvatecDataGrid named dataGrid, gives it the player context
 * menu and passes its double-clicks on to ClickEventHub; if the grid is missing, nothing is wired.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using DordaNix.Controls;
using DordaNix.Implementations;
using Norvatec.Mvvm.Events;

namespace DordaNix.Pages
{
    public class RetirementsPage : UserControl, IDataContextHost
    {
        public RetirementsPage()
        {
            InitializeComponent();
            // A local is enough here, because after wiring nothing else in the class uses the
            // grid.
            NorvatecDataGrid dataGrid = this.FindControl<NorvatecDataGrid>("dataGrid");
            if (dataGrid != null)
            {
                dataGrid.MouseDoubleClick += DataGrid_MouseDoubleClick;
                dataGrid.ContextMenu = AvaloniaContextMenu.GetPlayerContextMenu();
            }
        }

        private void DataGrid_MouseDoubleClick(object sender, ItemsClickedEventArgs e)
        {
            // The event args are forwarded as they are, with no mapping of rows and no exception
            // handling.
            ClickEventHub.Raise(sender, e);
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
