/*
 * Code-behind for a mental attributes control that only loads its XAML layout on construction.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.StaffMembers.Attributes
{
    public class MentalAttributesView : UserControl
    {
        public MentalAttributesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
