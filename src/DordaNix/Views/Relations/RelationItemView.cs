/*
 * Plain user control whose constructor does nothing beyond loading the matching XAML markup.
 */
using Avalonia.Markup.Xaml;
using Avalonia.Controls;

namespace DordaNix.Views.Relations
{
    public class RelationItemView : UserControl
    {
        public RelationItemView() => this.InitializeComponent();
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
