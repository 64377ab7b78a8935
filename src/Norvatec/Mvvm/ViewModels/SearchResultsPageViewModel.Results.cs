using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Avalonia.Threading;
using DordaNix.Controls;

namespace Norvatec.Mvvm.ViewModels
{
    /// <summary>
    /// The search results page: one tab a kind of object found, each a grid of the results.
    /// </summary>
    internal partial class SearchResultsPageViewModel
    {
        private ObservableCollection<ITabItem> searchTabs;

        public SearchResultsPageViewModel(ITabItemFactory tabItemFactory)
        {
            this.tabItemFactory = tabItemFactory;
            storedTabItemsAndDataGrids = new Dictionary<Type, (ITabItem TabItem, FmrteDataGrid DataGrid)>();
            SearchTabs = new ObservableCollection<ITabItem>();
        }

        /// <summary>
        /// Shows the results of one kind, on the UI thread whatever thread they were found on. A
        /// kind found again replaces its grid's rows; a kind with no results adds no tab.
        /// </summary>
        public void AddResults(Type type, object results)
        {
            if (results is not IList list || list.Count == 0)
            {
                return;
            }
            if (!Dispatcher.UIThread.CheckAccess())
            {
                Dispatcher.UIThread.Post(() => AddResults(type, results));
                return;
            }
            string header = GetTabHeaderFromType(type) + " (" + list.Count + ")";
            if (storedTabItemsAndDataGrids.TryGetValue(type, out var stored))
            {
                stored.DataGrid.ItemsSource = list;
                stored.TabItem.Header = header;
                return;
            }
            var dataGrid = new FmrteDataGrid { ColumnsSettingsKey = GetColumnsKeyForType(type), ContextMenu = GetGridContextMenuFromType(type), ItemsSource = list };
            dataGrid.MouseDoubleClick += DataGrid_MouseDoubleClick;
            ITabItem tabItem = tabItemFactory.CreateTabItem(GetTabIconFromType(type), header, dataGrid, type);
            storedTabItemsAndDataGrids[type] = (tabItem, dataGrid);
            SearchTabs.Add(tabItem);
        }

        /// <summary>Drops the results of the last search.</summary>
        public void Clear()
        {
            storedTabItemsAndDataGrids.Clear();
            SearchTabs.Clear();
        }
    }
}
