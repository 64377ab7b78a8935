/*
 * Page control that only loads its XAML markup when constructed and has no code-behind logic.
 */
using Avalonia.Markup.Xaml;
using Avalonia.Controls;

namespace DordaNix.Pages
{
    public partial class FutureTransfersPage : UserControl
    {
        public FutureTransfersPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
