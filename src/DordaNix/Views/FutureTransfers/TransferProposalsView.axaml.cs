/*
 * Code-behind that passes the grid's current selection to the view model and turns each
 * double-clicked proposal into an item-clicked event carrying its person.
 */
using Avalonia.Controls;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.ViewModels.Clubs;
using TransferProposalsViewModel = Norvatec.Mvvm.ViewModels.Clubs.TransferProposalsViewModel;

namespace DordaNix.Views.FutureTransfers;

public partial class TransferProposalsView : UserControl, IView
{
    public TransferProposalsView()
    {
        InitializeComponent();

        // Handlers are attached only if the named grid exists after InitializeComponent.
        if (dataGrid != null)
        {
            dataGrid.SelectionChanged += DataGrid_SelectionChanged;
            dataGrid.MouseDoubleClick += DataGrid_MouseDoubleClick;
        }
    }

    private void DataGrid_SelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        if (dataGrid != null)
        {
            if (DataContext is TransferProposalsViewModel vm)
            {
                // Only the first selected row reaches the view model; an empty selection leaves
                // the previous SelectedItem unchanged.
                if (dataGrid.SelectedItems.Count > 0)
                {
                    // A row of any other type sets SelectedItem to null.
                    vm.SelectedItem = dataGrid.SelectedItems[0] as TransferProposalItemViewModel;
                }
            }
        }
    }

    private void DataGrid_MouseDoubleClick(object? sender, ItemsClickedEventArgs e)
    {
        foreach (var item in e.Items)
        {
            // Each clicked proposal raises its own event; items of other types are skipped.
            if (item is TransferProposalItemViewModel vm)
            {
                ViewEvents.RaiseItemClicked(sender, new ItemClickedEventArgs(vm.Person));
            }
        }
    }
}
