/*
 * Code-behind for a search relations view that exposes the control's own DataContextChanged event
 * through the IDataContextChangedSource interface.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Media;
using AsyncAwaitBestPractices;
using Norvatec.Mvvm.ViewModels;
using Norvatec.Mvvm.ViewModels.Relations;

namespace DordaNix.Views.AdvancedSearch.Common;

public partial class SearchRelationsView : UserControl, IDataContextChangedSource
{
    public SearchRelationsView()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Handlers added through the interface attach to the base DataContextChanged event, so they
    /// fire on the same changes as direct subscribers.
    /// </summary>
    event EventHandler IDataContextChangedSource.DataContextChanged
    {
        add { base.DataContextChanged += value; }
        remove { base.DataContextChanged -= value; }
    }
}
