/*
 * Avalonia code-behind for a user control whose layout comes from its markup.
 */
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Interactivity;

namespace DordaNix.Views.Presets;

public partial class TrainingHappinessPresetActionView : UserControl
{
    public TrainingHappinessPresetActionView()
    {
        // Loads the markup-defined layout into this control.
        InitializeComponent();
    }
}
