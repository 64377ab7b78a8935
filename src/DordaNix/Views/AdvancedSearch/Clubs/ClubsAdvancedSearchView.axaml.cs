/*
 * Loads its markup and forwards subscriptions on IDataContextHost.DataContextChanged to the
 * control's own DataContextChanged event.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

using System;

namespace DordaNix.Views.AdvancedSearch.Clubs
{
    public class ClubsAdvancedSearchView : UserControl, IDataContextHost
    {
        public ClubsAdvancedSearchView()
        {
            InitializeComponent();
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
