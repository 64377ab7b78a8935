/*
 * Loads the affiliations markup, wires the grid so selection changes copy the first selected row
 * into the view model, and routes the host interface's DataContextChanged to the control's own
 * event.
 */
using Norvatec.Mvvm.ViewModels.Clubs;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Styling;

namespace DordaNix.Views.Clubs
{
    public class AffiliationsView : UserControl, IDataContextHost
    {
        private readonly DataGrid dataGrid;
        public AffiliationsView()
        {
            InitializeComponent();
            // The grid is looked up after the XAML is loaded; if no grid has that name, selection
            // is never forwarded.
            dataGrid = this.FindControl<DataGrid>("dataGrid");
            if (dataGrid != null)
                dataGrid.SelectionChanged += DataGrid_SelectionChanged;
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An emptied selection leaves SelectedItem unchanged, and a row that is not an
            // AffiliationItemViewModel sets it to null.
            if (DataContext is AffiliationsViewModel viewmodel && dataGrid.SelectedItems.Count > 0)
                viewmodel.SelectedItem = dataGrid.SelectedItems[0] as AffiliationItemViewModel;
        }

        event System.EventHandler IDataContextHost.DataContextChanged
        {
            add => DataContextChanged += value;
            remove => DataContextChanged -= value;
        }
    }
}
