/*
 * Gives the income statement's four period blocks (this month, last month, this season, last
 * season) as IncomeStatementDetails views at fixed offsets. It also gives the list of previous
 * months, each dated from one in-game date snapshot. Reset clears the four blocks and then sets
 * default player wages, and ResetHistory does the same for each previous month.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
    internal class IncomeStatement : BaseObject
    {
        public IncomeStatement(IO.Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
        { }

        public List<IncomeStatementMonthlyDetails> PreviousMonths
        {
            get
            {
                IO.Address address = GameContext.GetPointerAddress(MemoryAddress + GameData.Offsets.IncomeStatement.PreviousMonths);
                // The date is captured once, so every item in the list is dated from the same
                // snapshot, even if the game date changes during enumeration.
                var ingameDate = GameContext.SnapshotIngameDate;

                var monthlyDetails = new MemoryList<IncomeStatementMonthlyDetails>(address, 0, 3, GameContext, delegate (IO.Address itemAddress, int index, int totalItems)
                {
                    // Each item's date comes from its index and the total item count, measured
                    // from the snapshot date.
                    return new IncomeStatementMonthlyDetails(itemAddress, GameContext, DateHelper.GetMonthDate(ingameDate, totalItems, index));
                });

                // A count of 100 or more, or of zero or less, is taken as unusable and yields an
                // empty list instead of reading invalid items.
                if (monthlyDetails.Count >= 100 || monthlyDetails.Count <= 0)
                    return new List<IncomeStatementMonthlyDetails>();

                return monthlyDetails.ToList();
            }
        }

        public IncomeStatementDetails ThisMonth
        {
            // Each access builds a new view at a fixed offset, and memory is read only when its
            // members are used.
            get { return new IncomeStatementDetails(MemoryAddress + GameData.Offsets.IncomeStatement.ThisMonth, GameContext); }
        }

        public IncomeStatementDetails LastMonth
        {
            get { return new IncomeStatementDetails(MemoryAddress + GameData.Offsets.IncomeStatement.LastMonth, GameContext); }
        }

        public IncomeStatementDetails ThisSeason
        {
            get { return new IncomeStatementDetails(MemoryAddress + GameData.Offsets.IncomeStatement.ThisSeason, GameContext); }
        }

        public IncomeStatementDetails LastSeason
        {
            get { return new IncomeStatementDetails(MemoryAddress + GameData.Offsets.IncomeStatement.LastSeason, GameContext); }
        }

        public void Reset()
        {
            ThisMonth.Reset();
            LastMonth.Reset();
            ThisSeason.Reset();
            LastSeason.Reset();

            // These wage writes follow the Reset calls, so they are the last values written. The
            // season figure is 5 times the monthly one: 80,000,000 / 16,000,000 = 5.
            ThisMonth.Expenditure.PlayerWages = 16000000L;
            LastMonth.Expenditure.PlayerWages = 16000000L;
            ThisSeason.Expenditure.PlayerWages = 80000000L;
            LastSeason.Expenditure.PlayerWages = 80000000L;
        }

        public void ResetHistory()
        {
            // PreviousMonths reads the list again here. If the count is out of range the list is
            // empty and nothing is reset.
            foreach (var monthlyDetail in PreviousMonths)
            {
                monthlyDetail.Reset();
                monthlyDetail.Expenditure.PlayerWages = 16000000L;
            }
        }
    }
}
