/*
 * Code-behind for a UserControl that only loads its XAML layout when constructed and adds no logic
 * of its own.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers;

namespace DordaNix.Views.MassEdit.StaffMembers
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
