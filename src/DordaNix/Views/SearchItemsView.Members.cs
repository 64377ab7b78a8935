using Avalonia.Controls;

namespace DordaNix.Views
{
    public partial class SearchItemsView
    {
        /// <summary>The search box has the focus when the picker opens.</summary>
        public SearchItemsView()
        {
            InitializeComponent();
            txtSearchTerm = this.FindControl<TextBox>("txtSearchTerm");
            txtSearchTerm.AttachedToVisualTree += (sender, e) => txtSearchTerm.Focus();
        }
    }
}
