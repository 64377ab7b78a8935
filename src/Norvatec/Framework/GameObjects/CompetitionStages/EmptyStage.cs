/*
 * Gives a stage slot that holds no real stage: it has no parent or settings, empty fixture and
 * team lists and a stage index of -1, so callers get empty or null results instead of stage fields
 * read from memory.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects.CompetitionStagesSettings;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.CompetitionStages
{
	internal class EmptyStage : CompetitionStage
	{
		public EmptyStage(Address memoryAddress, FmGameContext gameContext) : base(memoryAddress, gameContext)
		{
		}

		internal override CompetitionStageType Type => CompetitionStageType.Empty;

		protected override CompetitionStage_Structure GetStructure()
		{
			return GameStructure.EmptyStage;
		}

		public override CompetitionStage ParentStage => null;

		public override StageSettings StageSettings => null;

		public override League Competition
		{
			get
			{
				var competition = base.Competition;
				// The base lookup can return a record that fails its validity check; that case is
				// reported as null, the same as a missing competition.
				return competition == null || !competition.IsValid() ? null : competition;
			}
		}

		public override List<Fixture> Fixtures => new List<Fixture>();

		internal override List<TeamStageContainer> TeamsByIndex => new List<TeamStageContainer>();

		public override int StageIndex => -1;
	}
}
