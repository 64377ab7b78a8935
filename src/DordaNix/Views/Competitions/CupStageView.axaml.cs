/*
 * Avalonia control that loads its XAML when constructed and exposes its DataContextChanged event
 * through IDataContextView.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;

namespace DordaNix.Views.Competitions;

public class CupStageView : UserControl, IDataContextView
{
    public CupStageView()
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
    /// Forwards interface subscriptions to the control's own event.
    /// </summary>
    event EventHandler IDataContextView.DataContextChanged
    {
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }
}
