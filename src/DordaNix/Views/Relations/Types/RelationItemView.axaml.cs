/*
 * Avalonia user control without logic of its own; its content comes entirely from the paired XAML
 * markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Relations.Types
{
    public class RelationItemView : UserControl
    {
        public RelationItemView()
        {
            // Builds the control's visual content from that markup as soon as it is constructed.
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
