/*
 * Code-behind for a chairman attributes control that only loads its XAML layout when constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.StaffMembers.Attributes
{
    public class ChairmanAttributesView : UserControl
    {
        public ChairmanAttributesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
