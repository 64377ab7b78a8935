/*
 * Lists future transfers in a NorvatecDataGrid, copies the grid's selection into the view model
 * and turns double-clicks into player click events. If the grid named dataGrid is missing, no
 * handlers or context menu are wired. A double-click maps the clicked rows to their Player objects
 * and raises them through ClickEventHub.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using DordaNix.Controls;
using DordaNix.Implementations;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.ViewModels.FutureTransfers;

namespace DordaNix.Pages
{
    public class FutureTransfersPage : UserControl
    {
        private readonly NorvatecDataGrid dataGrid;

        public FutureTransfersPage()
        {
            InitializeComponent();
            dataGrid = this.FindControl<NorvatecDataGrid>("dataGrid");
            if (dataGrid != null)
            {
                dataGrid.SelectionChanged += DataGrid_SelectionChanged;
                dataGrid.MouseDoubleClick += DataGrid_MouseDoubleClick;
                dataGrid.ContextMenu = AvaloniaContextMenu.GetPlayerContextMenu();
            }
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dataGrid != null)
            {
                if (DataContext is FutureTransfersPageViewModel viewModel)
                {
                    // An empty selection leaves SelectedItem as it was rather than clearing it.
                    if (dataGrid.SelectedItems.Count > 0)
                    {
                        // Only the first selected row is used; as gives null if it is not a
                        // FutureTransferViewModel.
                        viewModel.SelectedItem = dataGrid.SelectedItems[0] as FutureTransferViewModel;
                    }
                }
            }
        }

        private void DataGrid_MouseDoubleClick(object sender, ItemsClickedEventArgs e)
        {
            try
            {
                if (e == null || e.Items == null)
                    return;

                // Cast is lazy, so a row of another type throws during ToList on the next line,
                // and the catch below logs it.
                IEnumerable<FutureTransferViewModel> items = e.Items.Cast<FutureTransferViewModel>();
                Norvatec.Mvvm.Events.ItemsClickedEventArgs args = new Norvatec.Mvvm.Events.ItemsClickedEventArgs(items.Select(p => p.Player).ToList());
                ClickEventHub.Raise(sender, args);
            }
            catch (Exception ex)
            {
                FrameworkLog.GeneralLogger.Error(ex);
            }
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
