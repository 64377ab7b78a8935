using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Teams
{
    public partial class TeamAdditionalStaffView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
