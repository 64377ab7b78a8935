/*
 * Avalonia user control that loads its XAML when constructed and surfaces data-context changes
 * through IView.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Settings.Freezer;

public class FreezerSettingsContainerView : UserControl, IView
{
    public FreezerSettingsContainerView()
    {
        InitializeComponent();
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }

    /// <summary>
    /// Forwards IView subscribers to the control's own event.
    /// </summary>
    event EventHandler IView.DataContextChanged
    {
        add { base.DataContextChanged += value; }
        remove { base.DataContextChanged -= value; }
    }
}
