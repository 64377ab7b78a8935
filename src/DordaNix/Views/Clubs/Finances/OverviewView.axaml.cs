/*
 * Avalonia user control whose only added behaviour is exposing its data-context-changed
 * notification through IDataContextView.
 */
using System;
using Avalonia.Controls;

namespace DordaNix.Views.Clubs.Finances
{
    public partial class OverviewView : UserControl, IDataContextView
    {
        public OverviewView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Explicit implementation that forwards handlers to the base control's event, so interface
        /// subscribers receive the control's own notifications.
        /// </summary>
        event EventHandler IDataContextView.DataContextChanged
        {
            add => base.DataContextChanged += value;
            remove => base.DataContextChanged -= value;
        }
    }
}
