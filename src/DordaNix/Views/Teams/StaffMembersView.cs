/*
 * Code-behind for a staff members view. It loads its XAML, then finds the custom grid named
 * dataGrid, attaches a context menu and forwards the grid's double-clicks to ClickEventHub.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using DordaNix.Controls;
using DordaNix.Implementations;
using System;
using Norvatec.Mvvm.Events;

namespace DordaNix.Views.Teams
{
    public class StaffMembersView : UserControl, IDataContextHost
    {
        public StaffMembersView()
        {
            InitializeComponent();

            var dataGrid = this.FindControl<FmrteDataGrid>("dataGrid");
            if (dataGrid != null)
            {
                dataGrid.MouseDoubleClick += DataGrid_MouseDoubleClick;
                // Attaches the same player context menu that the players view uses.
                dataGrid.ContextMenu = AvaloniaContextMenu.GetPlayerContextMenu();
            }
        }

        /// <summary>
        /// Hands the sending grid and its clicked-items arguments to the shared hub.
        /// </summary>
        private void DataGrid_MouseDoubleClick(object sender, ItemsClickedEventArgs e)
        {
            ClickEventHub.Raise(sender, e);
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Forwards interface subscriptions to the inherited DataContextChanged event.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
