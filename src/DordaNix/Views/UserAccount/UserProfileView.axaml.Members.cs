using Avalonia.Markup.Xaml;

namespace DordaNix.Views.UserAccount
{
    public partial class UserProfileView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
