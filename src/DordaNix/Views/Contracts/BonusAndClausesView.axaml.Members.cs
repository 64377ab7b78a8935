using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Contracts
{
    public partial class BonusAndClausesView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
