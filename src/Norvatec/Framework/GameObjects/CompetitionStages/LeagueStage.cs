/*
 * Wraps a league stage record whose standings table, an inline array at a fixed offset, drives the
 * team list, the settings and team swaps. A standings count outside 1 to 99 counts as no
 * standings, which gives an empty team list and null settings.
 */
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects.CompetitionStagesSettings;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.CompetitionStages
{
	internal class LeagueStage : CompetitionStage
	{
		public LeagueStage(Address memoryAddress, FmGameContext gameContext) : base(memoryAddress, gameContext)
		{
		}

		internal override CompetitionStageType Type => CompetitionStageType.League;

		public ArrayPointer<Standing> Standings
		{
			get
			{
				var standings = new ArrayPointer<Standing>(MemoryAddress + GameStructure.LeagueStage.Standings, 0, GameContext);
				var count = standings.Count;
				return count > 0 && count < 100 ? standings : null;
			}
		}

		internal override List<TeamStageContainer> TeamsByIndex
		{
			get
			{
				var standings = Standings;
				// Each standing's position in the table becomes the container index; the third
				// standing gets index 2.
				return standings != null ? standings.Select((x, index) => new TeamStageContainer(index, x.Team)).ToList() : new List<TeamStageContainer>();
			}
		}

		public override StageSettings StageSettings
		{
			get
			{
				var standings = Standings;
				// Settings are read only when a non-empty standings table exists.
				return standings == null || standings.Count <= 0
					? null
					: new LeagueStageSettings(GameContext.Memory.GetPointsTo(MemoryAddress + GameStructure.LeagueStage.Settings), GameContext);
			}
		}

		protected override CompetitionStage_Structure GetStructure()
		{
			return GameStructure.LeagueStage;
		}

		internal override bool SwapTeams(Team originalTeam, Team newTeam)
		{
			// The base swap runs first and its result is what is returned; the standings are then
			// updated too, so the team is replaced in both places.
			var result = base.SwapTeams(originalTeam, newTeam);
			var standings = Standings;
			if (standings != null)
			{
				// Single throws if the original team is in no standing or in more than one, and by
				// then the base swap has already run.
				standings.Single(x => x.Team == originalTeam).Team = newTeam;
			}

			return result;
		}
	}
}
