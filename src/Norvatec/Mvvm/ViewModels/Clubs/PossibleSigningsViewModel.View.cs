using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class PossibleSigningsViewModel
    {
        private ObservableCollection<Player> players;

        /// <summary>
        /// Lists the game's players that name this club among their interested clubs. The players
        /// keep the game's order. Without a club or a game the list is empty.
        /// </summary>
        public void LoadView()
        {
            var allPlayers = gameContext?.Players;
            if (club == null || allPlayers == null)
            {
                Players = new ObservableCollection<Player>();
                return;
            }

            var clubRowId = club.RowID;
            Players = new ObservableCollection<Player>(allPlayers.Where(p => p.ContainsInterestedClub(clubRowId)));
        }
    }
}
