using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Officials.Attributes;

public partial class OfficialDataView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
