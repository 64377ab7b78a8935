/*
 * Avalonia user control that loads its XAML markup on construction.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.StaffMembers;

public class TendencyItemView : UserControl
{
    public TendencyItemView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// With false, no markup is loaded.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
