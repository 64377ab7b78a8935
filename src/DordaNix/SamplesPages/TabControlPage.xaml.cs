/*
 * Code-behind that only loads its XAML markup and holds no logic.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.SamplesPages
{
    public class TabControlPage : UserControl
    {
        public TabControlPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
