/*
 * Backs a user control with no logic of its own; construction loads its layout from the paired
 * XAML.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Contracts
{
    public class ContractClausuleView : UserControl
    {
        public ContractClausuleView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
