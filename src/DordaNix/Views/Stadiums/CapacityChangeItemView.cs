/*
 * Code-behind for a capacity change item control that loads its XAML layout on construction.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Stadiums
{
    public class CapacityChangeItemView : UserControl, IDataContextHost
    {
        public CapacityChangeItemView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Explicit interface event that forwards add and remove to the inherited
        /// DataContextChanged, so both routes share one list of subscribers.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
