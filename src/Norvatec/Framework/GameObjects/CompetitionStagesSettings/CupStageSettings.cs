/*
 * Exposes a cup stage's round definitions as an array that starts at the round-list offset of the
 * settings record.
 */
using Norvatec.Framework.IO;
using System.Collections.Generic;

namespace Norvatec.Framework.GameObjects.CompetitionStagesSettings
{
	internal class CupStageSettings : StageSettings
	{
		public CupStageSettings(Address memoryAddress, FmGameContext gameContext) : base(memoryAddress, gameContext)
		{
		}

		/// <summary>
		/// Unlike the cup's round ties, this is not copied into a list, so the returned object is
		/// the ArrayPointer itself.
		/// </summary>
		public IEnumerable<StageRound> Rounds => new ArrayPointer<StageRound>(MemoryAddress + GameStructure.StageSettings.Rounds.RoundList, 0, GameContext);
	}
}
