using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal partial class AbstractClub
    {
        /// <summary>
        /// GetTeamAddressOfPlayer under the short name the contract transfer uses.
        /// </summary>
        internal Address exy(Player player) => GetTeamAddressOfPlayer(player);
    }
}
