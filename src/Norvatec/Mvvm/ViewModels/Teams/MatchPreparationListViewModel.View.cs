using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Clubs;

namespace Norvatec.Mvvm.ViewModels.Teams
{
    internal partial class MatchPreparationListViewModel
    {
        private ObservableCollection<TeamViewModel> teams;

        /// <summary>
        /// One preparation is shown for the selected team. The first team is selected through its
        /// field, so nothing is read from the game until the tab's LoadView runs.
        /// </summary>
        public MatchPreparationListViewModel(IEnumerable<Team> teams)
        {
            SelectedMatchPreparation = new MatchPreparationViewModel();
            SetAllToFullCommand = new RelayCommand(SetAllToFull, true);
            Teams = new ObservableCollection<TeamViewModel>(teams.Select(team => new TeamViewModel(team)));
            selectedTeam = Teams.FirstOrDefault();
        }
    }
}
