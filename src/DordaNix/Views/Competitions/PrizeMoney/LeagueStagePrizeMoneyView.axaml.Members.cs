using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Competitions.PrizeMoney
{
    public partial class LeagueStagePrizeMoneyView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
