/*
 * Reads and writes a league stage's prize money in game memory: a table of per-position values
 * plus per-win, per-draw and per-defeat amounts at fixed offsets. Every value passes through
 * VersionHelper.ConvertIntTo with false both on read and on write, converting between the stored
 * 32-bit integers and the long values exposed here.
 */
using Norvatec.Framework.IO;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.GameObjects.CompetitionStagesSettings
{
	internal class LeagueStageSettings : StageSettings
	{
		public LeagueStageSettings(Address memoryAddress, FmGameContext gameContext) : base(memoryAddress, gameContext)
		{
		}

		public ValueArrayPointer<int> PrizeMoneyValues => new ValueArrayPointer<int>(MemoryAddress + GameStructure.StageSettings.PrizeMoney.Values, 4, GameContext);

		internal virtual List<long> PrizeMoney
		{
			// Each get builds a new list, so editing the returned list changes nothing in memory;
			// a list must be assigned to write.
			get => PrizeMoneyValues.Select(x => GameContext.VersionHelper.ConvertIntTo(x, false)).ToList();
			set
			{
				// Every element is converted before anything is written, then the whole list goes
				// to Set in one call.
				var values = value.Select(x => GameContext.VersionHelper.ConvertIntTo(x, false)).ToList();

				PrizeMoneyValues.Set(values);
			}
		}

		public long PrizeMoneyPerWin
		{
			get => GameContext.VersionHelper.ConvertIntTo(
				GameContext.Memory.ReadInt32(MemoryAddress + GameStructure.StageSettings.PrizeMoney.PerWin), false);
			set => GameContext.Memory.WriteInt32(
				GameContext.VersionHelper.ConvertIntTo(value, false),
				MemoryAddress + GameStructure.StageSettings.PrizeMoney.PerWin);
		}

		public long PrizeMoneyPerDraw
		{
			get => GameContext.VersionHelper.ConvertIntTo(
				GameContext.Memory.ReadInt32(MemoryAddress + GameStructure.StageSettings.PrizeMoney.PerDraw), false);
			set => GameContext.Memory.WriteInt32(
				GameContext.VersionHelper.ConvertIntTo(value, false),
				MemoryAddress + GameStructure.StageSettings.PrizeMoney.PerDraw);
		}

		public long PrizeMoneyPerDefeat
		{
			get => GameContext.VersionHelper.ConvertIntTo(
				GameContext.Memory.ReadInt32(MemoryAddress + GameStructure.StageSettings.PrizeMoney.PerDefeat), false);
			set => GameContext.Memory.WriteInt32(
				GameContext.VersionHelper.ConvertIntTo(value, false),
				MemoryAddress + GameStructure.StageSettings.PrizeMoney.PerDefeat);
		}

		/// <summary>
		/// Reports only how many prize money entries there are, not their values, followed by the
		/// three per-result amounts.
		/// </summary>
		internal override string ToDebugString()
		{
			return
				$"PrizeMoney Total: {PrizeMoney.Count} - PrizeMoneyPerWin: {PrizeMoneyPerWin} - PrizeMoneyPerDraw: {PrizeMoneyPerDraw} - PrizeMoneyPerDefeat: {PrizeMoneyPerDefeat}";
		}
	}
}
