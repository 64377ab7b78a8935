/*
 * Wraps a cup stage record in game memory: the settings and the round ties are reached through
 * pointers stored at fixed offsets from the stage's address, while the base class reads the team
 * slots inline from the offset and count given here. TeamStageContainer pairs a team with its
 * position within a stage.
 */
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects.CompetitionStagesSettings;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.CompetitionStages
{
	internal class TeamStageContainer
	{
		public TeamStageContainer(int index, Team team)
		{
			Index = index;
			Team = team;
		}

		public int Index { get; }
		public Team Team { get; set; }
	}

	internal class CupStage : CompetitionStage
	{
		public CupStage(Address memoryAddress, FmGameContext gameContext) : base(memoryAddress, gameContext)
		{
		}

		internal override CompetitionStageType Type => CompetitionStageType.Cup;

		/// <summary>
		/// Settings are not stored inline; the value at the Settings offset is a pointer, so it is
		/// followed and a new wrapper is built on every access.
		/// </summary>
		public override StageSettings StageSettings => new CupStageSettings(GameContext.Memory.GetPointsTo(MemoryAddress + GameStructure.CupStage.Settings),
			GameContext);

		protected override Address TeamsMemoryAddressOffset => MemoryAddress + GameStructure.CupStage.Teams;
		protected override int TeamsMaxCount => GameStructure.CupStage.TeamsCount;

		protected override CompetitionStage_Structure GetStructure()
		{
			return GameStructure.CupStage;
		}

		public List<RoundTiesContainer> RoundTies
		{
			get
			{
				var address = GameContext.Memory.GetPointsTo(MemoryAddress + GameStructure.CupStage.RoundTies);

				// Each get follows the pointer again and builds a fresh list, so the result is a
				// snapshot of memory at the moment of the call.
				return new ArrayPointer<RoundTiesContainer>(address, 0,
					GameContext).ToList();
			}
		}
	}
}
