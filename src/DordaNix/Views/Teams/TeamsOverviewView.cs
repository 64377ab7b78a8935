/*
 * Code-behind for a teams overview control that only loads its XAML layout when constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Teams
{
    public class TeamsOverviewView : UserControl
    {
        public TeamsOverviewView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
