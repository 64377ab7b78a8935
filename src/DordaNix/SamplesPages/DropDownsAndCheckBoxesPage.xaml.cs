/*
 * Sample page for drop-downs and check boxes; its constructor only loads the XAML markup that
 * defines the controls.
 */
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.LogicalTree;
using Avalonia.Markup.Xaml;

namespace DordaNix.SamplesPages
{
    public class DropDownsAndCheckBoxesPage : UserControl
    {
        public DropDownsAndCheckBoxesPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
