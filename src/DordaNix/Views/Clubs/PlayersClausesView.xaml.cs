/*
 * Code-behind for a view that lists player clauses in a data grid. After loading the XAML, it
 * finds the grid by name, attaches the shared player context menu and hooks double-click and
 * selection handlers. A double-click forwards the selected clause's player to the click event hub.
 * Subscriptions to the host interface's data context event are passed to the base control's event.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using DordaNix.Controls;
using Norvatec.Mvvm.Events;
using DordaNix.Implementations;
using Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses;

namespace DordaNix.Views.Clubs
{
    public partial class PlayersClausesView : UserControl, IDataContextHost
    {
        private readonly FmrteDataGrid dataGrid;
        public PlayersClausesView()
        {
            this.InitializeComponent();
            dataGrid = this.FindControl<FmrteDataGrid>("dataGrid");
            // The grid is only set up if the XAML contains a control named "dataGrid".
            if (dataGrid != null)
            {
                dataGrid.ContextMenu = AvaloniaContextMenu.GetPlayerContextMenu();
                dataGrid.MouseDoubleClick += DataGrid_MouseDoubleClick;
                dataGrid.SelectionChanged += DataGrid_SelectionChanged;
            }
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private void DataGrid_MouseDoubleClick(object sender, ItemsClickedEventArgs e)
        {
            // Nothing is raised if the selected row is not a clause or the clause has no player.
            if (dataGrid.SelectedItem is PlayerClauseViewModel clause && clause.Player != null)
            {
                ClickEventHub.Raise(sender, new ItemClickedEventArgs(clause.Player));
            }
        }

        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
