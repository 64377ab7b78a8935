/*
 * Page control that loads its markup on construction and adds no behaviour.
 */
using Avalonia.Markup.Xaml;
using Avalonia.Controls;

namespace DordaNix.Pages
{
    public partial class RetirementsPage : UserControl
    {
        public RetirementsPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
