/*
 * Plain user control whose constructor does nothing beyond loading the matching XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Presets
{
    public class PresetsView : UserControl
    {
        public PresetsView() => this.InitializeComponent();
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
