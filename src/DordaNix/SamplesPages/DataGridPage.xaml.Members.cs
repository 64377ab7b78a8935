using Avalonia.Markup.Xaml;

namespace DordaNix.SamplesPages
{
    public partial class DataGridPage
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
