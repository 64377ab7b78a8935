/*
 * Avalonia user control whose constructor loads its XAML-defined content through the markup
 * loader.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using DordaNix.ViewModels.Players.Comparison;

namespace DordaNix.Views.Players.Comparison;

public class ComparisonPlayerSummaryView : UserControl, IView
{
    public ComparisonPlayerSummaryView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Passing false skips loading, leaving the control without its markup content.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
