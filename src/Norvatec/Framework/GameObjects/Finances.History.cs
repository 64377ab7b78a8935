using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
	partial class Finances
	{
		/// <summary>
		/// The club's income statement, the record that the pointer at lqf.IncomeStatement leads to.
		/// A new reader on every access, as the statement's own periods are.
		/// </summary>
		public IncomeStatement IncomeStatement
		{
			get { return new IncomeStatement(Context.Status.ReadAddress(Address + Schema.lqf.IncomeStatement), GameContext); }
		}

		/// <summary>
		/// The club's balance and profit month by month: the list whose header the pointer at
		/// lqf.MonthlySummary leads to, each month dated as the income statement's previous months
		/// are (the last one the month before the in-game date). A new list on every call.
		/// </summary>
		public List<MonthlySummary> MonthlySummary
		{
			get
			{
				IO.Address address = Context.Status.ReadAddress(Address + Schema.lqf.MonthlySummary);
				var ingameDate = GameContext.SnapshotIngameDate;

				return new MemoryList<MonthlySummary>(address, 0, 0, GameContext, delegate (IO.Address itemAddress, int index, int totalItems)
				{
					return new MonthlySummary(itemAddress, GameContext, DateHelper.GetMonthDate(ingameDate, totalItems, index));
				}).ToList();
			}
		}
	}
}
