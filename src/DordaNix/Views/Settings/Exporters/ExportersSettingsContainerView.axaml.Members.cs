using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Settings.Exporters;

public partial class ExportersSettingsContainerView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
