/*
 * Code-behind for a personality attributes control that only loads its XAML layout when
 * constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.StaffMembers.Attributes
{
    public class PersonalityAttributesView : UserControl
    {
        public PersonalityAttributesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
