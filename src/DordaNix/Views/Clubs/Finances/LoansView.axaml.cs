/*
 * Loads the view's markup, finds the grid named "dataGrid", and pushes its first selected row into
 * the LoansViewModel's SelectedItem on each selection change.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.Clubs.Finances;

namespace DordaNix.Views.Clubs.Finances;

public class LoansView : UserControl, IDataContextChangedSource
{
    internal DataGrid? dataGrid;

    public LoansView()
    {
        InitializeComponent();
        // If the lookup found no grid, no handler is attached and selection never reaches the view
        // model.
        if (dataGrid is not null)
        {
            dataGrid.SelectionChanged += DataGrid_SelectionChanged;
        }
    }

    private void DataGrid_SelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        if (dataGrid is not null)
        {
            if (DataContext is LoansViewModel viewModel)
            {
                // An emptied selection leaves SelectedItem unchanged.
                if (dataGrid.SelectedItems.Count > 0)
                {
                    // Becomes null when the row isn't a LoanItemViewModel.
                    viewModel.SelectedItem = dataGrid.SelectedItems[0] as LoanItemViewModel;
                }
            }
        }
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        dataGrid = this.FindNameScope()?.Find<DataGrid>("dataGrid");
    }
}
