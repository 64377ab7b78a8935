/*
 * One table row, such as Balance, whose cells hold one value per month. The getter reads a long
 * field from each MonthlySummary at load time. On save, the setter writes only the cells whose
 * Value was edited back into the matching summary objects, and change tracking is then reset so a
 * repeated save writes nothing.
 */
using Norvatec.Framework.GameObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances.History
{
    public class MonthlySummaryEntryViewModel : BaseEntryViewModel
    {
        private readonly Func<MonthlySummary, long> getter;
        private readonly Action<MonthlySummary, long> setter;

        internal MonthlySummaryEntryViewModel(string item, Func<MonthlySummary, long> getter, Action<MonthlySummary, long> setter, List<MonthlySummary> monthlySummaries) : base(item, "ClubFinances", true)
        {
            this.getter = getter;
            this.setter = setter;
            LoadView(monthlySummaries);
        }

        internal void SaveViewChanges(List<MonthlySummary> originalMonthlySummaries)
        {
            foreach (var originalMonthSummary in originalMonthlySummaries)
            {
                var previousMonth = originalMonthSummary;

                // Cells are matched to summaries by ReferenceDate. If dates repeat, the first cell
                // with that date wins, and summaries with no matching cell are skipped.
                var viewModel = PreviousMonths
                    .Where(x => x.ReferenceDate == previousMonth.ReferenceDate)
                    .FirstOrDefault();

                if (viewModel is not null &&
                    viewModel.HasChangedProperties)
                {
                    viewModel.ExecuteIfChangedInViewModel(
                        nameof(MonthlyValueViewModel.Value),
                        () => setter(previousMonth, viewModel!.Value));

                    viewModel.ResetChangedProperties();
                }
            }

            ResetChangedProperties();
        }

        private void LoadView(List<MonthlySummary> monthlySummaries)
        {
            var monthlyValues = monthlySummaries.Select((monthlySummary, index) =>
            {
                return new MonthlyValueViewModel(
                    monthlySummary.ReferenceDate,
                    getter(monthlySummary),
                    index);
            }).ToList();

            PreviousMonths = new ObservableCollection<MonthlyValueViewModel>(monthlyValues);
            
            // Building PreviousMonths must not count as a user edit, so tracking is reset after
            // it.
            ResetChangedProperties();
        }
    }
}
