using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Settings;

public partial class CurrenciesSettingsView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
