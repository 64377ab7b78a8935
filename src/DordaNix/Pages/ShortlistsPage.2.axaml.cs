/*
 * Code-behind for the shortlists page: it loads its markup and forwards DataContextChanged through
 * IDataContextHost.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Pages
{
    public class ShortlistsPage : UserControl, IDataContextHost
    {
        public ShortlistsPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);

        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
