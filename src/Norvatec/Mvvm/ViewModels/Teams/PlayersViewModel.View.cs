using System.Collections.ObjectModel;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Presets;

namespace Norvatec.Mvvm.ViewModels.Teams
{
    partial class PlayersViewModel
    {
        private ObservableCollection<Player> players;

        /// <summary>
        /// Keeps the team and makes the commands. Players stays null until Refresh reads the
        /// team's squad.
        /// </summary>
        public PlayersViewModel(Team team)
        {
            this.team = team;
            this.presetManager = PresetManager.GetInstance();

            this.ExecutePresetCommand = new RelayCommand(this.ExecutePresetFromParameter, true);
            this.CreateHistoryPointsCommand = new RelayCommand(this.CreateHistoryPoints, true);
            this.SelectAllCommand = new RelayCommand(this.SelectAll, true);
            this.FreezeSelectedCommand = new RelayCommand(this.FreezeSelected, true);
            this.UnFreezeSelectedCommand = new RelayCommand(this.UnFreezeSelected, true);
            this.RenewContractsCommand = new RelayCommand(this.RenewContracts, true);
            this.ExpireContractsCommand = new RelayCommand(this.ExpireContracts, true);
            this.AddOneYearContractCommand = new RelayCommand(this.AddOneYearContract, true);
            this.RemoveOneYearContractCommand = new RelayCommand(this.RemoveOneYearContract, true);
        }
    }
}

namespace Norvatec.Mvvm.ViewModels.Teams
{
    partial class PlayersViewModel
    {
        /// <summary>The team whose players this lists.</summary>
        public Team Team => this.team;

        /// <summary>The team's name, as the team lists show it.</summary>
        public string Name => this.TeamName;
    }
}
