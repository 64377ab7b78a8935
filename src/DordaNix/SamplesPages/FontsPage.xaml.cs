/*
 * Sample page for fonts; its constructor only loads its XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.SamplesPages
{
    public class FontsPage : UserControl
    {
        public FontsPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
