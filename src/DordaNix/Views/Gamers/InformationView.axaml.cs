/*
 * Loads its layout from XAML and implements IDataContextHost by routing handlers added or removed
 * through the interface onto the control's DataContextChanged event.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;

namespace DordaNix.Views.Gamers
{
    public class InformationView : UserControl, IDataContextHost
    {
        public InformationView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        event EventHandler IDataContextHost.DataContextChanged
        {
            add { DataContextChanged += value; }
            remove { DataContextChanged -= value; }
        }
    }
}
