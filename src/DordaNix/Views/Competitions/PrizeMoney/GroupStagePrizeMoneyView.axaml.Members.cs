using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Competitions.PrizeMoney
{
    public partial class GroupStagePrizeMoneyView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
