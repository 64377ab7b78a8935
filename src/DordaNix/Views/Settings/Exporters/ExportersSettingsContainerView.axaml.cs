/*
 * A settings view that loads its XAML markup and exposes the control's own DataContextChanged
 * event through IDataContextView.
 */
using System;
using Avalonia.Markup.Xaml;
using Avalonia.Controls;

namespace DordaNix.Views.Settings.Exporters;

public partial class ExportersSettingsContainerView : UserControl, IDataContextView
{
    public ExportersSettingsContainerView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Handlers added through the interface attach to the control's own event, so they run whenever
    /// the DataContext changes.
    /// </summary>
    event EventHandler IDataContextView.DataContextChanged
    {
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }
}
