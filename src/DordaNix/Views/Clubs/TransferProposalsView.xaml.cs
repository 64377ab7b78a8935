/*
 * Code-behind for a view whose XAML holds a data grid. The constructor loads the layout, then
 * finds the grid by name and hooks its selection handler. Handlers registered on the host
 * interface's data context event are forwarded to the base control's event.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using DordaNix.Controls;

namespace DordaNix.Views.Clubs
{
    public partial class TransferProposalsView : UserControl, IDataContextHost
    {
        private readonly FmrteDataGrid dataGrid;
        public TransferProposalsView()
        {
            this.InitializeComponent();
            // This lookup must come after loading the XAML; if no grid named "dataGrid" exists, no
            // handler is attached.
            dataGrid = this.FindControl<FmrteDataGrid>("dataGrid");
            if (dataGrid != null)
            {
                dataGrid.SelectionChanged += DataGrid_SelectionChanged;
            }
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
