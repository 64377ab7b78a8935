/*
 * Code-behind for a user control whose layout comes from its XAML, loaded in the constructor.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Clubs
{
    public class SponsorView : UserControl
    {
        public SponsorView()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
