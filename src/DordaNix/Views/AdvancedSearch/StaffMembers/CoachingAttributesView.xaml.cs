/*
 * Code-behind that only loads this control's XAML markup; layout and bindings live there.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.AdvancedSearch.StaffMembers
{
    public class CoachingAttributesView : UserControl
    {
        public CoachingAttributesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
