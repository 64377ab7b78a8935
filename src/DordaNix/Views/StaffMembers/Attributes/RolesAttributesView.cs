/*
 * Code-behind for a roles attributes control that only loads its XAML layout on construction.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.StaffMembers.Attributes
{
    public class RolesAttributesView : UserControl
    {
        public RolesAttributesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
