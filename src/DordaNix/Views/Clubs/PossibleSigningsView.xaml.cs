/*
 * Code-behind for a view that lists possible signings in a data grid with the shared player
 * context menu. Double-clicks on the grid are passed unchanged to the click event hub. Data
 * context change subscriptions made through the host interface go to the base control's event.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using DordaNix.Controls;
using Norvatec.Mvvm.Events;
using DordaNix.Implementations;

namespace DordaNix.Views.Clubs
{
    public class PossibleSigningsView : UserControl, IDataContextHost
    {
        private readonly FmrteDataGrid dataGrid;
        public PossibleSigningsView()
        {
            this.InitializeComponent();
            dataGrid = this.FindControl<FmrteDataGrid>("dataGrid");
            // If the XAML has no grid named "dataGrid", no menu or handler is attached.
            if (dataGrid != null)
            {
                dataGrid.ContextMenu = AvaloniaContextMenu.GetPlayerContextMenu();
                dataGrid.MouseDoubleClick += DataGrid_MouseDoubleClick;
            }
        }

        private void DataGrid_MouseDoubleClick(object sender, ItemsClickedEventArgs e)
        {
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
