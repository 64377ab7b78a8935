/*
 * Partial code-behind for a kits and colours view. It loads its XAML, keeps a reference to the
 * grid named dataGrid and subscribes DataGrid_SelectionChanged to that grid's selection changes.
 */
using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Teams
{
    public partial class KitsAndColoursView : UserControl, IDataContextHost
    {
        private readonly DataGrid dataGrid;
        public KitsAndColoursView()
        {
            InitializeComponent();

            dataGrid = this.FindControl<DataGrid>("dataGrid");
            // The lookup must follow InitializeComponent. If no grid has that name, the field
            // stays null and no handler is hooked.
            if (dataGrid != null)
            {
                dataGrid.SelectionChanged += DataGrid_SelectionChanged;
            }
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Forwards interface subscriptions to the inherited DataContextChanged, so both routes
        /// share one list of handlers.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
