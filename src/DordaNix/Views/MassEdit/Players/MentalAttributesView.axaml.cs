/*
 * User control whose content is declared in XAML, which the constructor loads; nothing else
 * happens here.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.MassEdit.Players
{
    public class MentalAttributesView : UserControl
    {
        public MentalAttributesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
