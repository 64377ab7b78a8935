/*
 * Loads its XAML markup when constructed and exposes the control's data-context change
 * notifications through IDataContextHost.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Players
{
    public class ContractsDetailsView : UserControl, IDataContextHost
    {
        public ContractsDetailsView() => this.InitializeComponent();
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
        /// <summary>
        /// Forwards interface subscriptions directly to the inherited DataContextChanged event.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add => this.DataContextChanged += value;
            remove => this.DataContextChanged -= value;
        }
    }
}
