/*
 * Code-behind for a user control whose XAML layout is loaded once, in the constructor.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Clubs.PlayerClauses
{
    public class BuyBackClauseView : UserControl
    {
        public BuyBackClauseView()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
