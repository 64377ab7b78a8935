using Norvatec.Framework.GameObjects;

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
