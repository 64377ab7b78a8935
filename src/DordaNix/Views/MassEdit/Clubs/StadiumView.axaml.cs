/*
 * Stadium user control whose content comes from XAML loaded in the constructor.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.MassEdit.Clubs
{
    public class StadiumView : UserControl
    {
        public StadiumView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
