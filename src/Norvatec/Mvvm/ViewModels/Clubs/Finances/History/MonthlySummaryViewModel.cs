/*
 * Shows finances.MonthlySummary as a table with a Balance row and a Profit row. Each row reads and
 * writes one long field through a getter/setter pair. LoadView rebuilds the rows and then the
 * columns. SaveViewChanges passes each row the same summary list so edits are written straight
 * into those objects, and it returns an empty string.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Settings;
using Norvatec.Mvvm.ViewModels.Clubs.Finances.History;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances.History
{
    public class MonthlySummaryViewModel : BaseEntriesViewModel<MonthlySummaryEntryViewModel>
    {
        internal MonthlySummaryViewModel(Framework.GameObjects.Finances finances) : base(finances)
        {
        }

        public override string SaveViewChanges()
        {
            // The list is the same one the rows were loaded from, which lets date matching find
            // each month's original object.
            var originalMonthlySummaries = finances.MonthlySummary;

            foreach (var monthlySummaryItem in Items)
            {
                monthlySummaryItem.SaveViewChanges(originalMonthlySummaries);
            }

            return string.Empty;
        }

        public override void LoadView()
        {
            var originalMonthlySummaries = finances.MonthlySummary;

            // Clearing first stops repeated loads from duplicating the Balance and Profit rows.
            Items.Clear();

            MonthlySummaryEntryViewModel balance = new MonthlySummaryEntryViewModel(
                "Balance",
                x => x.Balance,
                (x, value) => x.Balance = value,
                originalMonthlySummaries);

            AddItem(balance);

            MonthlySummaryEntryViewModel profit = new MonthlySummaryEntryViewModel(
                "Profit",
                x => x.Profit,
                (x, value) => x.Profit = value,
                originalMonthlySummaries);

            AddItem(profit);

            // Runs after both rows are added, so the rebuild sees the final set of items.
            RebuildColumnsSettings();            
        }

        /// <summary>
        /// Only the Item column is declared here.
        /// </summary>
        protected override List<ColumnSetting> GetBaseColumns()
        {
            return new List<ColumnSetting>
            {
                new ColumnSetting("Item", false, ColumnConverter.None),
            };
        }
    }
}
