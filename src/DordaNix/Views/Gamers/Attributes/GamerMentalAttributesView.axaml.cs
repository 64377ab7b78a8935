/*
 * User control with no code of its own beyond loading the layout from its XAML file.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Gamers.Attributes
{
    public class GamerMentalAttributesView : UserControl
    {
        public GamerMentalAttributesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
