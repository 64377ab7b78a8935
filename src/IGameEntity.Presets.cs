using System.Collections.Generic;
using Norvatec.Framework.GameObjects;

internal partial interface IGameEntity
{
    /// <summary>
    /// The game's injuries, under the name the preset actions use (as mfz; GameContext has its
    /// own).
    /// </summary>
    List<Injury> Injuries => mfz;
}
