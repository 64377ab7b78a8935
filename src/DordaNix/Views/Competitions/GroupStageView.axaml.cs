/*
 * A user control that loads its markup when constructed and exposes its data-context change event
 * through IDataContextView.
 */
using System;
using Avalonia;
using Avalonia.Markup.Xaml;
using Avalonia.Controls;

namespace DordaNix.Views.Competitions;

public class GroupStageView : UserControl, IDataContextView
{
    public GroupStageView()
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

    /// <summary>
    /// Handlers attach straight to the control's own DataContextChanged event, so no separate event
    /// is stored.
    /// </summary>
    event EventHandler IDataContextView.DataContextChanged
    {
        add => DataContextChanged += value;
        remove => DataContextChanged -= value;
    }
}
