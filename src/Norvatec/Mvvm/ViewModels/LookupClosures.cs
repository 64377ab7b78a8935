using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Nations;

namespace Norvatec.Mvvm.ViewModels
{
    /// <summary>
    /// Finds again, in a newly loaded game or a rebuilt list, the entry a filter or edit panel
    /// had chosen, by the name (and id) it showed.
    /// </summary>
    internal static class LookupClosures
    {
        /// <summary>
        /// The entry of the list with this name and id; false, and null, when there is none.
        /// </summary>
        public static bool TryGetNationName(this IEnumerable<NationNameViewModel> nations, string name, int id, out NationNameViewModel nation)
        {
            nation = nations?.FirstOrDefault(n => n != null && n.Id == id && n.Name == name);
            return nation != null;
        }

        /// <summary>
        /// The game's nation with this name and id; false, and null, when there is none.
        /// </summary>
        public static bool TryGetNation(IGameEntity gameContext, string name, int id, out Nation nation)
        {
            nation = gameContext?.Nations?.FirstOrDefault(n => n != null && n.ID == id && n.Name == name);
            return nation != null;
        }

        /// <summary>
        /// The game's team shown under this name (Team.ToString); false, and null, for an empty
        /// name or when there is none.
        /// </summary>
        public static bool TryGetTeam(IGameEntity gameContext, string teamName, out Team team)
        {
            team = string.IsNullOrEmpty(teamName) ? null : gameContext?.Teams?.FirstOrDefault(t => t != null && t.ToString() == teamName);
            return team != null;
        }

        /// <summary>
        /// The game's club with this name; false, and null, for an empty name or when there is
        /// none.
        /// </summary>
        public static bool TryGetClub(IGameEntity gameContext, string clubName, out Club club)
        {
            club = string.IsNullOrEmpty(clubName) ? null : gameContext?.Clubs?.FirstOrDefault(c => c != null && c.Name == clubName);
            return club != null;
        }
    }
}
