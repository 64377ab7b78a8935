/*
 * Wraps a group stage record: the groups are an inline array of group league stages at a fixed
 * offset, the settings sit behind a pointer, and the base class takes its team slots from the
 * group-teams offset and count.
 */
using Norvatec.Framework.GameObjects.CompetitionStagesSettings;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.CompetitionStages
{
	internal class GroupStage : CompetitionStage
	{
		public GroupStage(Address memoryAddress, FmGameContext gameContext) : base(memoryAddress, gameContext)
		{
		}

		internal override CompetitionStageType Type => CompetitionStageType.Group;

		public ArrayPointer<GroupLeagueStage> Groups
		{
			get
			{
				var groups = new ArrayPointer<GroupLeagueStage>(MemoryAddress + GameStructure.GroupStage.Groups, 0, GameContext);
				var count = groups.Count;
				// A count outside 1 to 99 means no groups and gives null, so callers must check
				// for null; a count of 0 or of 150 both end here as null.
				return count > 0 && count < 100 ? groups : null;
			}
		}

		public override StageSettings StageSettings => new GroupStageSettings(GameContext.Memory.GetPointsTo(MemoryAddress + GetStructure().Settings),
			GameContext);

		protected override Address TeamsMemoryAddressOffset => MemoryAddress + GameStructure.GroupStage.GroupTeams;
		protected override int TeamsMaxCount => GameStructure.GroupStage.GroupTeamsCount;

		protected override CompetitionStage_Structure GetStructure()
		{
			return GameStructure.GroupStage;
		}
	}
}
