/*
 * Loading view that loads its markup and forwards IDataContextHost.DataContextChanged
 * subscriptions to the control's own DataContextChanged event, adding and removing handlers there.
 */
using System;
using Avalonia.Markup.Xaml;
using Avalonia.Controls;

namespace DordaNix.Views
{
    public class LoadingView : UserControl, IDataContextHost
    {
        public LoadingView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        event EventHandler IDataContextHost.DataContextChanged
        {
            add => base.DataContextChanged += value;
            remove => base.DataContextChanged -= value;
        }
    }
}
