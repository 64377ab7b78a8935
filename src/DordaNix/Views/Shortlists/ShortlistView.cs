/*
 * Wires a named data grid to a player context menu, copies its selected rows into a
 * ShortlistViewModel data context as players, and republishes double-clicks through ClickEventHub.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using DordaNix.Controls;
using DordaNix.Implementations;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.ViewModels.Shortlists;
using System;
using System.Linq;

namespace DordaNix.Views.Shortlists
{
    public class ShortlistView : UserControl
    {
        private readonly FmrteDataGrid dataGrid;

        public ShortlistView()
        {
            this.InitializeComponent();
            // Looked up by the field's own name, so if the markup has no grid with that name, no
            // menu or handlers are attached.
            this.dataGrid = this.FindControl<FmrteDataGrid>(nameof(this.dataGrid));
            if (this.dataGrid != null)
            {
                this.dataGrid.ContextMenu = AvaloniaContextMenu.GetPlayerContextMenu();
                this.dataGrid.MouseDoubleClick += this.DataGrid_MouseDoubleClick;
                this.dataGrid.SelectionChanged += this.DataGrid_SelectionChanged;
            }
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // If any selected item is not a Player, the cast throws during ToList; the error is
            // logged and SelectedPlayers keeps its previous value.
            try
            {
                // An empty selection is skipped, so the view model keeps its last non-empty player
                // list.
                if (this.dataGrid != null && this.DataContext is ShortlistViewModel viewModel)
                    if (this.dataGrid.SelectedItems.Count > 0)
                        viewModel.SelectedPlayers = this.dataGrid.SelectedItems.Cast<Player>().ToList();
            }
            catch (Exception ex)
            {
                FrameworkLog.GeneralLogger.Error(ex);
            }
        }

        private void DataGrid_MouseDoubleClick(object sender, ItemsClickedEventArgs e) => ClickEventHub.Raise(sender, e);
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
