using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Competitions;

public partial class VarSettingsView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
