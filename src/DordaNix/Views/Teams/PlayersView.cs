/*
 * Code-behind for a players view. It loads its XAML, then finds the custom grid named dataGrid,
 * attaches the player context menu and forwards the grid's double-click events to ClickEventHub.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using DordaNix.Implementations;
using DordaNix.Controls;
using Norvatec.Mvvm.Events;

namespace DordaNix.Views.Teams
{
    public class PlayersView : UserControl
    {
        public PlayersView()
        {
            InitializeComponent();

            var dataGrid = this.FindControl<FmrteDataGrid>("dataGrid");
            if (dataGrid != null)
            {
                dataGrid.MouseDoubleClick += DataGrid_MouseDoubleClick;
                dataGrid.ContextMenu = AvaloniaContextMenu.GetPlayerContextMenu();
            }
        }

        /// <summary>
        /// Passes the grid and the clicked-items arguments on to the shared hub.
        /// </summary>
        private void DataGrid_MouseDoubleClick(object sender, ItemsClickedEventArgs e)
        {
            ClickEventHub.Raise(sender, e);
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
