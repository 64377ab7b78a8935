/*
 * The constructor only loads the XAML, and the view implements no host interface and adds no
 * handlers.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Styling;

namespace DordaNix.Views.Contracts
{
    public class UnhappinessItemView : UserControl
    {
        public UnhappinessItemView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
