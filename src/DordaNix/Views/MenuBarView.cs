/*
 * Code-behind for a menu bar control. It loads its XAML layout, then looks up the text box named
 * txtSearch once and exposes it read-only, so other code can reach the search field.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Controls.Primitives;

namespace DordaNix.Views
{
    public class MenuBarView : UserControl, IDataContextHost
    {
        private readonly TextBox searchTextBox;
        public MenuBarView()
        {
            InitializeComponent();

            // Must run after InitializeComponent. FindControl returns null when the name is
            // absent, so SearchTextBox may be null.
            searchTextBox = this.FindControl<TextBox>("txtSearch");
        }

        public TextBox SearchTextBox => searchTextBox;

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Adds and removes handlers on the inherited DataContextChanged event, so interface
        /// subscribers see every data context change.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
