using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Clubs.Finances
{
    public partial class OverviewView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
