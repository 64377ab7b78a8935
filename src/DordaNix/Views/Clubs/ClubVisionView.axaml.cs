/*
 * Keeps the view model's SelectedItem in step with the grid's selection, and exposes the control's
 * own DataContextChanged event through IDataContextChangedSource.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.Clubs;

namespace DordaNix.Views.Clubs;

public partial class ClubVisionView : UserControl, IDataContextChangedSource
{
    public ClubVisionView()
    {
        InitializeComponent();

        // Subscribes only after InitializeComponent has loaded the markup; if the grid is null,
        // selection is never passed on.
        if (dataGrid != null)
            dataGrid.SelectionChanged += DataGrid_SelectionChanged;

    }

    /// <summary>
    /// Subscribers added through the interface attach directly to the base control's event.
    /// </summary>
    event EventHandler IDataContextChangedSource.DataContextChanged
    {
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }

    private void DataGrid_SelectionChanged(object? sender, Avalonia.Controls.SelectionChangedEventArgs e)
    {
        if (dataGrid == null)
            return;

        // An emptied selection returns early, so the view model keeps its previous SelectedItem.
        if (dataGrid.SelectedItems.Count <= 0)
            return;

        if (!(DataContext is ClubVisionViewModel parent))
            return;

        // Only the first selected row is used; a row of any other type sets null.
        parent.SelectedItem = dataGrid.SelectedItems[0] as ClubCultureItemViewModel;
    }
}
