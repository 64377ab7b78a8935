/*
 * Code-behind that builds this Avalonia control from its XAML markup when constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.StaffMembers;

public class KnowledgeItemView : UserControl
{
    public KnowledgeItemView()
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
