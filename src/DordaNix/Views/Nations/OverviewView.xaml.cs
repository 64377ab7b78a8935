/*
 * Code-behind that only loads its XAML layout when constructed, with no other logic.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Nations
{
    public class OverviewView : UserControl
    {
        public OverviewView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
