using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Editor
{
    public partial class WhatsNewItemView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
