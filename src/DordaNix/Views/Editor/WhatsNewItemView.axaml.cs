/*
 * A user control that loads its markup when constructed and exposes the base control's
 * data-context change event through IView.
 */
using System;
using Avalonia.Controls;
using Avalonia.Input;

namespace DordaNix.Views.Editor
{
    public partial class WhatsNewItemView : UserControl, IView
    {
        public WhatsNewItemView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers added or removed through IView go straight onto the base event, so they fire
        /// whenever the base control raises it.
        /// </summary>
        event EventHandler IView.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
