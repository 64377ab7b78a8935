/*
 * Loads its XAML markup on construction and lets IDataContextHost subscribers observe the
 * control's data-context changes.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;

namespace DordaNix.Views.Players
{
    public class MoveToClubView : UserControl, IDataContextHost
    {
        public MoveToClubView() => this.InitializeComponent();
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
        /// <summary>
        /// Adding or removing a handler here acts on the inherited DataContextChanged event.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add => this.DataContextChanged += value;
            remove => this.DataContextChanged -= value;
        }
    }
}
