/*
 * Code-behind for a match preparation list control that loads its XAML layout on construction.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Teams
{
    public class MatchPreparationListView : UserControl, IDataContextHost
    {
        public MatchPreparationListView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Explicit interface event that adds and removes handlers on the inherited
        /// DataContextChanged, so interface holders see each data context change.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
