/*
 * Code-behind that only loads its XAML markup and holds no logic.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.SamplesPages
{
    public class ItemsControlPage : UserControl
    {
        public ItemsControlPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
