/*
 * Avalonia user control that loads its XAML when constructed and exposes its own
 * data-context-changed event through IDataContextNotifier.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;

namespace DordaNix.Views.Stadiums;

public class StadiumWorkItemView : UserControl, IDataContextNotifier
{
    public StadiumWorkItemView()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Passing false skips loading the markup.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }

    /// <summary>
    /// Subscriptions made through the interface are forwarded to the control's own
    /// DataContextChanged event.
    /// </summary>
    event EventHandler IDataContextNotifier.DataContextChanged
    {
        add
        {
            base.DataContextChanged += value;
        }
        remove
        {
            base.DataContextChanged -= value;
        }
    }
}
