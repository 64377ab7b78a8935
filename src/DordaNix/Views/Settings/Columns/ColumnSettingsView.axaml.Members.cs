using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Settings.Columns;

public partial class ColumnSettingsView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
