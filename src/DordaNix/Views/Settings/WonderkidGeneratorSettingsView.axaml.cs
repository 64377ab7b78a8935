/*
 * Avalonia control whose constructor loads its XAML and whose interface event forwards to the base
 * data-context event.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Settings;

public class WonderkidGeneratorSettingsView : UserControl, IView
{
    public WonderkidGeneratorSettingsView()
    {
        InitializeComponent();
    }
    
    event EventHandler? IView.DataContextChanged
    {
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }

    /// <summary>
    /// Passing false skips loading markup.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
