/*
 * Code-behind for a non-tactical attributes control that only loads its XAML layout when
 * constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.StaffMembers.Attributes
{
    public class NonTacticalAttributesView : UserControl
    {
        public NonTacticalAttributesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
