/*
 * Code-behind for the search results page: it loads its markup and exposes the control's
 * DataContextChanged through IDataContextHost.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Pages.Search
{
    public class SearchResultsPage : UserControl, IDataContextHost
    {
        public SearchResultsPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);

        /// <summary>
        /// The explicit interface event forwards subscriptions to the base control's event, so
        /// IDataContextHost callers get the same notifications.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
