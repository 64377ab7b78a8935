/*
 * Gives group stage settings their own type with no members beyond the base StageSettings.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.CompetitionStagesSettings
{
	internal class GroupStageSettings : StageSettings
	{
		public GroupStageSettings(Address memoryAddress, FmGameContext gameContext) : base(memoryAddress, gameContext)
		{
		}
	}
}
