/*
 * Avalonia user control that loads its markup and exposes the inherited DataContextChanged event
 * through IDataContextChangedSource.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Teams;

public partial class TeamAdditionalStaffView : UserControl, IDataContextChangedSource
{
    public TeamAdditionalStaffView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Explicit implementation, so handlers added or removed through the interface go straight to
    /// the base event.
    /// </summary>
    event EventHandler IDataContextChangedSource.DataContextChanged
    {
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }
}
