using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Players.Comparison
{
    public partial class ComparisonAttributesView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
