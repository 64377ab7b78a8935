using System.Collections.ObjectModel;

namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal partial class PlayersClausesViewModel
    {
        private ObservableCollection<PlayerClauseViewModel> clauses;
    }
}
