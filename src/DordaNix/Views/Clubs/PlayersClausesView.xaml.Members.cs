using Avalonia.Controls;
using Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses;

namespace DordaNix.Views.Clubs
{
    public partial class PlayersClausesView
    {
        /// <summary>
        /// The first selected row becomes the view model's SelectedItem; an empty selection keeps
        /// the old one, as the other club grids do.
        /// </summary>
        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataContext is PlayersClausesViewModel viewModel && dataGrid.SelectedItems.Count > 0)
                viewModel.SelectedItem = dataGrid.SelectedItems[0] as PlayerClauseViewModel;
        }
    }
}
