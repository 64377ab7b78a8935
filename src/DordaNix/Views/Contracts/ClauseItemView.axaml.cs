/*
 * Avalonia user control whose constructor builds its content by loading the matching XAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Controls.Primitives;

namespace DordaNix.Views.Contracts;

public class ClauseItemView : UserControl
{
    public ClauseItemView()
    {
        InitializeComponent();
    }


    /// <summary>
    /// Passing false skips the XAML load, leaving the control without its markup-defined content.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
            AvaloniaXamlLoader.Load(this);
    }
}
