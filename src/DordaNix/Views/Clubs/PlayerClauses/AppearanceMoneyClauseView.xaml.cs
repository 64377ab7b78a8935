/*
 * Code-behind for a user control whose layout is loaded from its matching XAML when the
 * constructor runs.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Clubs.PlayerClauses
{
    public class AppearanceMoneyClauseView : UserControl
    {
        public AppearanceMoneyClauseView()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
