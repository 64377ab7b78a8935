/*
 * Avalonia user control that loads its markup and exposes its inherited DataContextChanged event
 * through IHaveExtension.
 */
using System;
using Avalonia.Controls;

namespace DordaNix.Views.Officials;

public partial class InformationView : UserControl, IHaveExtension
{
    public InformationView()
    {
        InitializeComponent();
    }

    event EventHandler IHaveExtension.DataContextChanged
    {
        // Handlers attach to the control's own event, so they run whenever its data context
        // changes.
        add => DataContextChanged += value;
        remove => DataContextChanged -= value;
    }
}
