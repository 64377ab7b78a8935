/*
 * Loads the control's XAML, finds the grid named "dataGrid" and, on each selection change, passes
 * the first selected row to the view model in DataContext; IView's DataContextChanged forwards to
 * the control's own event.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.Clubs.Finances;
using System;

namespace DordaNix.Views.Clubs.Finances;

public class SponsorsAndOtherIncomesView : UserControl, IView
{
    internal DataGrid? dataGrid;

    public SponsorsAndOtherIncomesView()
    {
        // Sets dataGrid, so it must run before the null check below.
        this.InitializeComponent();

        if (dataGrid != null)
        {
            this.dataGrid.SelectionChanged += DataGrid_SelectionChanged;
        }
    }

    private void DataGrid_SelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        SponsorsAndOtherIncomesViewModel? viewModel;
        if (dataGrid != null)
        {
            viewModel = DataContext as SponsorsAndOtherIncomesViewModel;

            // An empty selection leaves SelectedItem as it was.
            if (viewModel == null || dataGrid.SelectedItems.Count <= 0)
                return;

            // A row of another type sets null.
            viewModel.SelectedItem = dataGrid.SelectedItems[0] as SponsorsAndOtherIncomesItemViewModel;
        }
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
            AvaloniaXamlLoader.Load(this);

        dataGrid = this.FindNameScope()?.Find<DataGrid>("dataGrid");
    }

    event EventHandler IView.DataContextChanged
    {
        add { base.DataContextChanged += value; }
        remove { base.DataContextChanged -= value; }
    }
}
