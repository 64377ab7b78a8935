/*
 * Sample page for buttons; its constructor only loads the matching XAML markup into the control.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.SamplesPages
{
    public class ButtonsPage : UserControl
    {
        public ButtonsPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
