using System;
using Norvatec.Framework.GameObjects.Managers;

/// <summary>
/// The game's fixtures and date under the names the competition stages use: the fixtures are
/// reloaded through generalController.ReloadFixturesIfIngameDateChanged, and Today is the in-game
/// date.
/// </summary>
internal partial class GameContext
{
    public FixturesManager generalController => FixtureMenagementDate;

    public DateTime Today => InGameDate;
}
