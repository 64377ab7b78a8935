using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
    internal static class TeamListExtensions
    {
        /// <summary>
        /// The loaded team at the address, or null when no team lies there.
        /// </summary>
        internal static Team GetTeamFromAddress(this List<Team> teams, IO.Address address) => teams.FirstOrDefault(team => team.Address == address);
    }
}
