using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Competitions;

public partial class StagesView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
