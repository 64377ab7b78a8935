/*
 * Avalonia control that loads its XAML when constructed and passes IView's DataContextChanged
 * subscriptions to the control's own event.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Persons;

public partial class FutureTransfersListView : UserControl, IView
{
    public FutureTransfersListView()
    {
        AvaloniaXamlLoader.Load(this);
    }

    /// <summary>
    /// Explicit implementation, so IView handlers are attached to the base event rather than to a
    /// separate one.
    /// </summary>
    event EventHandler IView.DataContextChanged
    {
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }
}
