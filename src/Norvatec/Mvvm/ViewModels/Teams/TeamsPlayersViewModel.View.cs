namespace Norvatec.Mvvm.ViewModels.Teams
{
    using System.Collections.ObjectModel;

    internal partial class TeamsPlayersViewModel
    {
        private ObservableCollection<PlayersViewModel> teams;
    }
}
