using Avalonia.Controls;
using Norvatec.Mvvm.ViewModels.Teams.Kits;

namespace DordaNix.Views.Teams
{
    public partial class KitsAndColoursView
    {
        /// <summary>
        /// The first selected row becomes the view model's SelectedItem; an empty selection keeps
        /// the old one, as the other club grids do.
        /// </summary>
        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataContext is KitsAndColoursViewModel viewModel && dataGrid.SelectedItems.Count > 0)
                viewModel.SelectedItem = dataGrid.SelectedItems[0] as KitItemInformationViewModel;
        }
    }
}
