using System.Collections.Generic;
using Norvatec.Framework.GameObjects;

internal partial class GameContext
{
    /// <summary>
    /// The game the program has loaded, as the official screens reach it; null while none is.
    /// </summary>
    internal static GameContext Current => GameSession.GetGame(false) as GameContext;

    /// <summary>
    /// The game's nations, under the name the official screens use.
    /// </summary>
    public List<Nation> Countries => Nations;

    /// <summary>
    /// The scale the attributes are shown on, from the settings (5 for 1-20, 1 for 1-100).
    /// </summary>
    public int AttributesMultiplier => AppPaths.Current.AttributesMultiplier;
}
