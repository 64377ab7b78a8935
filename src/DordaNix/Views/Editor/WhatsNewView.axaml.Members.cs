using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Editor
{
    public partial class WhatsNewView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
