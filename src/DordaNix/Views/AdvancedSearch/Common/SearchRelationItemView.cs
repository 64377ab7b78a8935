/*
 * Avalonia user control that loads its paired XAML layout when constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.AdvancedSearch.Common
{
    public class SearchRelationItemView : UserControl
    {
        public SearchRelationItemView()
        {
            InitializeComponent(true);
        }

        /// <summary>
        /// False skips loading, leaving the control without its XAML content.
        /// </summary>
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
