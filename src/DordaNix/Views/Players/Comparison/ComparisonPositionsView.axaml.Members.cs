using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Players.Comparison
{
    public partial class ComparisonPositionsView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
