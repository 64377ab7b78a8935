/*
 * Avalonia user control whose constructor loads its paired XAML markup at runtime.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Presets;

public class SetStaffKnowledgePresetActionView : UserControl
{
    public SetStaffKnowledgePresetActionView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Passing false skips the markup load, leaving the control empty.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
