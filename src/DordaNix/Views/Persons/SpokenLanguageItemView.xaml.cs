/*
 * Code-behind for a UserControl that only loads its XAML layout when constructed, without other
 * logic.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Persons
{
    public class SpokenLanguageItemView : UserControl
    {
        public SpokenLanguageItemView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
