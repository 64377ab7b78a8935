/*
 * Avalonia control that loads its markup and exposes its own data-context change event through
 * IView.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Competitions;

public partial class TieDetailsView : UserControl, IView
{
    public TieDetailsView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Subscriptions go to the base event, so IView handlers run when Avalonia changes the
    /// DataContext.
    /// </summary>
    event EventHandler IView.DataContextChanged
    {
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }
}
