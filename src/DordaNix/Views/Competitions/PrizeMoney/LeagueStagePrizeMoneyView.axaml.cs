/*
 * Avalonia user control whose constructor builds its visual tree from the paired markup.
 */
using Avalonia.Controls;

namespace DordaNix.Views.Competitions.PrizeMoney
{
    public partial class LeagueStagePrizeMoneyView : UserControl, IView
    {
        public LeagueStagePrizeMoneyView()
        {
            InitializeComponent();
        }
    }
}
