/*
 * Avalonia user control that loads its XAML markup when constructed and relays IDataContextView
 * handlers to the inherited DataContextChanged event.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using DordaNix.Localization;

namespace DordaNix.Views.StaffMembers;

public class TendenciesListView : UserControl, IDataContextView
{
    public TendenciesListView()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Passing false skips AvaloniaXamlLoader.Load, so the control gets none of the content its
    /// markup defines.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }

    event EventHandler IDataContextView.ViewDataContextChanged
    {
        add { base.DataContextChanged += value; }
        remove { base.DataContextChanged -= value; }
    }
}
