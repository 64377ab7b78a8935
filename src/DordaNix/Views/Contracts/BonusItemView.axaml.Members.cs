using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Contracts
{
    public partial class BonusItemView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
