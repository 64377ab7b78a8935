/*
 * The constructor only loads the markup, and the view does not implement the host interface for
 * DataContextChanged.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Styling;

namespace DordaNix.Views.Clubs
{
    public class LoanView : UserControl
    {
        public LoanView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
