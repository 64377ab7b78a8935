/*
 * Links the players grid to a TeamsPlayersViewModel taken from the data context. The view model's
 * event subscriptions follow the view being attached to or detached from the visual tree, and also
 * start when a new data context arrives. Grid selection is copied into the view model's
 * SelectedItems, double-clicks go to a shared helper, and the context menu reaches the selected
 * team and reloads the view through delegates.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using DordaNix.Controls;
using DordaNix.Implementations;
using DordaNix.Views.MassEdit.Players;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.ViewModels.Teams;
using System;
using Avalonia.VisualTree;
using Norvatec.Framework.GameObjects;
using System.Linq;

namespace DordaNix.Views.Teams;

public partial class TeamsPlayersView : UserControl, IContentView
{
    private TeamsPlayersViewModel viewModel;
    public TeamsPlayersView()
    {
        // This must run before the handlers below, because it is what assigns dataGrid.
        InitializeComponent();
        this.AttachedToVisualTree += PlayersView_AttachedToVisualTree;
        this.DetachedFromVisualTree += PlayersView_DetachedFromVisualTree;
        this.DataContextChanged += PlayersView_DataContextChanged;
        dataGrid.SelectionChanged += DataGrid_SelectionChanged;
        dataGrid.MouseDoubleClick += DataGrid_MouseDoubleClick;
        // The delegates read DataContext each time the menu uses them, so the menu follows later
        // data-context changes.
        dataGrid.ContextMenu = AvaloniaContextMenu.GetPlayerContextMenu(() => (this.DataContext as TeamsPlayersViewModel)?.SelectedTeam?.Team, () => (this.DataContext as TeamsPlayersViewModel)?.LoadView());
    }

    private void PlayersView_AttachedToVisualTree(object sender, VisualTreeAttachmentEventArgs e)
    {
        if (this.DataContext != null)
        {
            if (this.DataContext is TeamsPlayersViewModel viewModel)
            {
                viewModel.SubscribeEvents();
            }
        }
    }

    private void PlayersView_DetachedFromVisualTree(object sender, VisualTreeAttachmentEventArgs e)
    {
        if (this.DataContext != null)
        {
            if (this.DataContext is TeamsPlayersViewModel viewModel)
            {
                viewModel.UnsubscribeEvents();
            }
        }
    }

    private void PlayersView_DataContextChanged(object sender, EventArgs e)
    {
        if (this.DataContext != null)
        {
            if (this.DataContext is TeamsPlayersViewModel viewModel)
            {
                // Subscription also happens here, so a view model set while the view is already
                // attached gets its events. The field keeps the latest view model.
                viewModel.SubscribeEvents();
                this.viewModel = viewModel;
            }
        }
    }
    private void DataGrid_SelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        try
        {
            if (dataGrid == null) return;
            TeamsPlayersViewModel viewModel = this.DataContext as TeamsPlayersViewModel;
            if (viewModel == null) return;

            // Every selected item is cast to Player into a new list. A non-Player item throws, and
            // the catch below logs it.
            if (dataGrid.SelectedItems.Count > 0)
                viewModel.SelectedItems = dataGrid.SelectedItems.Cast<Player>().ToList();
            else
                viewModel.SelectedItems?.Clear();
        }
        catch (Exception ex) { AppLogger.Logger.Error(ex); }
    }
    private void DataGrid_MouseDoubleClick(object sender, ItemsClickedEventArgs e)
    {
        DataGridHelper.MouseDoubleClick(sender, e);
    }
}
