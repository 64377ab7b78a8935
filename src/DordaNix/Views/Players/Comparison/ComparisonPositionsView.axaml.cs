/*
 * Avalonia user control, tagged with IView, whose constructor only calls InitializeComponent to
 * set up its partial-class layout.
 */
namespace DordaNix.Views.Players.Comparison;

using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

public partial class ComparisonPositionsView : UserControl, IView
{
    public ComparisonPositionsView()
    {
        this.InitializeComponent();
    }
}
