using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Officials;

public partial class InformationView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
