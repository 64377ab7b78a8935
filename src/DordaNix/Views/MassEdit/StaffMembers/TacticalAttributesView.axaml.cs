/*
 * Code-behind for a tactical attributes control that only loads its XAML layout when created.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.MassEdit.StaffMembers
{
    public class TacticalAttributesView : UserControl
    {
        public TacticalAttributesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
