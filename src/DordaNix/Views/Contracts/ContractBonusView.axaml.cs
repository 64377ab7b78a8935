/*
 * Code-behind for a user control whose whole layout is defined in XAML and loaded when it is
 * constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Contracts
{
    public class ContractBonusView : UserControl
    {
        public ContractBonusView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
