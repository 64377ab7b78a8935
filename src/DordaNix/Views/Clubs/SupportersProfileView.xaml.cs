/*
 * Code-behind for a view whose constructor loads its XAML. The explicit host-interface event adds
 * and removes handlers on the inherited data context event.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Clubs
{
    public class SupportersProfileView : UserControl, IDataContextHost
    {
        public SupportersProfileView()
        {
            this.InitializeComponent();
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
