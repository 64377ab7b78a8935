using Avalonia.Markup.Xaml;

namespace DordaNix.Views.MassEdit.Common
{
    public partial class MassEditPresetsView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
