/*
 * User control with no logic of its own; the constructor only loads its matching XAML markup.
 */
using Avalonia.Markup.Xaml;
using Avalonia.Controls;

namespace DordaNix.Views.Presets
{
    public class PropertyPresetActionView : UserControl
    {
        public PropertyPresetActionView() => InitializeComponent();
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
