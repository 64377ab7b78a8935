namespace Norvatec.Mvvm.ViewModels.Teams
{
    using System.Collections.ObjectModel;

    using Norvatec.Mvvm.ViewModels.Clubs;

    internal partial class TeamsOverviewViewModel
    {
        private ObservableCollection<TeamViewModel> teams;
    }
}
