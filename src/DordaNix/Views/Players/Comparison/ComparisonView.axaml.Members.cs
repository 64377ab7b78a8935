using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Players.Comparison
{
    public partial class ComparisonView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
