/*
 * Narrows the league stage's fixtures to those whose group index equals this stage's index,
 * building a new filtered list on every access.
 */
using Norvatec.Framework.IO;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.Fixtures;

namespace Norvatec.Framework.GameObjects;

internal class GroupLeagueStage(Address memoryAddress, GameContext gameContext) : LeagueStage(memoryAddress, gameContext)
{
    public override List<Fixture> Fixtures => base.Fixtures.Where(x => x.GroupIndex == StageIndex).ToList();
}
