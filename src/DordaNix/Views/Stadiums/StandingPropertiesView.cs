/*
 * Code-behind for a standing properties control that only loads its XAML layout when constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Stadiums
{
    public class StandingPropertiesView : UserControl
    {
        public StandingPropertiesView()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
