/*
 * Avalonia user control whose only behavior is loading its markup.
 */
using Avalonia.Controls;

namespace DordaNix.Views.Contracts
{
    public partial class BonusItemView : UserControl
    {
        public BonusItemView()
        {
            // Builds the controls declared in the paired markup.
            InitializeComponent();
        }
    }
}
