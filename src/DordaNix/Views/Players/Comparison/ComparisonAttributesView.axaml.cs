/*
 * Avalonia user control that loads its markup and exposes its inherited DataContextChanged event
 * through IDataContextChangedSource.
 */
namespace DordaNix.Views.Players.Comparison;

using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

public partial class ComparisonAttributesView : UserControl, IDataContextChangedSource
{
    public ComparisonAttributesView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Explicit implementation forwards each subscribe and unsubscribe to the base event, so
    /// interface subscribers receive the control's own notifications.
    /// </summary>
    event EventHandler IDataContextChangedSource.DataContextChanged
    {
        add
        {
            base.DataContextChanged += value;
        }
        remove
        {
            base.DataContextChanged -= value;
        }
    }
}
