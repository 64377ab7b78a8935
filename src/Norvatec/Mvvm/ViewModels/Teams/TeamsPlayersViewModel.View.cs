namespace Norvatec.Mvvm.ViewModels.Teams
{
    using System.Collections.ObjectModel;

    internal partial class TeamsPlayersViewModel
    {
        private ObservableCollection<PlayersViewModel> teams;
    }
}

namespace Norvatec.Mvvm.ViewModels.Teams
{
    using System.Collections.ObjectModel;

    using Norvatec.Framework.GameObjects;
    using Norvatec.Framework.Presets;

    /// <summary>
    /// The list half that <c>TeamsPlayersView</c> binds: the grid lists the selected team's players,
    /// and the presets are the player presets.
    /// </summary>
    internal partial class TeamsPlayersViewModel
    {
        public override ObservableCollection<Player> Items
        {
            get => this.SelectedTeam?.Players ?? new ObservableCollection<Player>();
            set
            {
                if (this.SelectedTeam != null)
                {
                    this.SelectedTeam.Players = value;
                    this.RaisePropertyChanged(nameof(this.Items));
                }
            }
        }

        protected override PresetActionTargetType PresetTargetType => PresetActionTargetType.Player;

        protected override string PresetsCategoryName => PresetConstants.PlayerPresets.CategoryName;
    }
}
