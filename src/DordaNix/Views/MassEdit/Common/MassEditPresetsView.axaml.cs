/*
 * Avalonia user control whose constructor loads its XAML-defined content through
 * InitializeComponent.
 */
using Avalonia.Controls;

namespace DordaNix.Views.MassEdit.Common
{
    public partial class MassEditPresetsView : UserControl
    {
        public MassEditPresetsView()
        {
            this.InitializeComponent();
        }
    }
}
