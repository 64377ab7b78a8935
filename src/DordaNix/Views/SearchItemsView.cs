/*
 * Partial code-behind for a search view whose InitializeComponent loads the XAML layout into this
 * control.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Input;
using Avalonia.Controls.Mixins;

namespace DordaNix.Views
{
    public partial class SearchItemsView : UserControl
    {
        private readonly TextBox txtSearchTerm;


        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
