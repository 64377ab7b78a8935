/*
 * Avalonia user control that loads its markup-defined layout and exposes its DataContextChanged
 * event through IView.
 */
using System;
using Avalonia.Controls;

namespace DordaNix.Views.Competitions;

public partial class StagesView : UserControl, IView
{
    public StagesView()
    {
        InitializeComponent();
    }

    event EventHandler IView.DataContextChanged
    {
        // Handlers added through IView attach directly to the control's own event, so they fire on
        // data context changes.
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }
}
