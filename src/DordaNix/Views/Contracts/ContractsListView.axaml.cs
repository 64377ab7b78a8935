/*
 * Avalonia user control whose constructor builds its visual tree from the paired XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Markup.Xaml.Templates;

namespace DordaNix.Views.Contracts
{
    public partial class ContractsListView : UserControl, IView
    {
        public ContractsListView()
        {
            // Named controls from the markup stay unset until this call runs.
            InitializeComponent();
        }
    }
}
