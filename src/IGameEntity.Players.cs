using System.Collections.Generic;
using Norvatec.Framework.GameObjects;

internal partial interface IGameEntity
{
    /// <summary>
    /// The game's nations, under the name the player screens use (as Nations).
    /// </summary>
    List<Nation> Countries => Nations;

    /// <summary>
    /// The game's players, under the name the contract screens use (as Players).
    /// </summary>
    List<Player> PlayerList => Players;
}
