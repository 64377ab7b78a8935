using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Settings.Exporters;

public partial class ExporterSettingsView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
