using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Presets;

public partial class TrainingHappinessPresetActionView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
