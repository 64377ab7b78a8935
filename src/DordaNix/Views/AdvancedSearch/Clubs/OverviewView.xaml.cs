/*
 * Code-behind that only loads this control's XAML markup when it is constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.AdvancedSearch.Clubs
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
