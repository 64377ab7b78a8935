/*
 * Code-behind for a UserControl that only loads its XAML layout when constructed, with no other
 * logic.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.Persons;

namespace DordaNix.Views.Persons
{
    public class ReputationView : UserControl
    {
		public ReputationView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
