using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Competitions;

public partial class TieDetailsView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
