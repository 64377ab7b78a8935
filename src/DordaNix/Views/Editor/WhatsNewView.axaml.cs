/*
 * Avalonia user control that exposes its inherited DataContextChanged event through the IView
 * interface by passing handlers straight through.
 */
using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Editor;

public partial class WhatsNewView : UserControl, IView
{
    public WhatsNewView()
    {
        // Loads the control's paired XAML markup.
        InitializeComponent();
    }

    event EventHandler IView.DataContextChanged
    {
        add { base.DataContextChanged += value; }
        remove { base.DataContextChanged -= value; }
    }
}
