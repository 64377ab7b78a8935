/*
 * Code-behind for a staff member information control that loads its XAML layout on construction.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.StaffMembers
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

        /// <summary>
        /// Explicit interface event that forwards add and remove to the inherited
        /// DataContextChanged, so interface subscribers share the control's subscriber list.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
