/*
 * Code-behind that only loads its XAML markup and holds no logic.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.SamplesPages
{
    public class Icons : UserControl
    {
        public Icons()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
