/*
 * Avalonia user control whose constructor loads its XAML markup; IView subscribers are handed to
 * its DataContextChanged event.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Settings.Ratings;

public class RcaSettingsView : UserControl, IView
{
    public RcaSettingsView()
    {
        InitializeComponent();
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

    event EventHandler IView.DataContextChanged
    {
        add { base.DataContextChanged += value; }
        remove { base.DataContextChanged -= value; }
    }
}
