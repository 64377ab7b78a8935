/*
 * Presents one line of an income statement for editing. Its values for this month, last month,
 * this season, last season and each earlier month are read through the supplied getter and written
 * back through the supplied setter. The constructor loads the values once and then clears change
 * tracking. SaveViewChanges writes back only the properties that were edited, then clears tracking
 * again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances.History
{
    public class IncomeStatementEntryViewModel : BaseEntryViewModel
    {
        private readonly IncomeStatement incomeStatement;
        private readonly IncomeStatementEntityType entityType;
        /// <summary>
        /// The getter and setter pick which figure of a details object this entry stands for, so
        /// one class can serve every line of the statement.
        /// </summary>
        private readonly Func<IncomeStatementDetails, long> getter;
        private readonly Action<IncomeStatementDetails, long> setter;

        private long lastMonth;
        private long thisMonth;
        private long lastSeason;
        private long thisSeason;

        internal IncomeStatementEntryViewModel(IncomeStatementEntityType entityType,
            string name, IncomeStatement incomeStatement, Func<IncomeStatementDetails, long> getter, Action<IncomeStatementDetails, long> setter)
            : base(name, true)
        {
            this.incomeStatement = incomeStatement;
            this.entityType = entityType;
            this.getter = getter;
            this.setter = setter;

            // The property setters used in loading report changes, so LoadView clears tracking
            // when it finishes.
            LoadView();
        }

        public IncomeStatementEntityType EntityType => entityType;

        public long LastMonth
        {
            get => lastMonth;
            set => RaiseAndSetIfChanged(ref lastMonth, value);
        }

        public long ThisMonth
        {
            get => thisMonth;
            set => RaiseAndSetIfChanged(ref thisMonth, value);
        }

        public long LastSeason
        {
            get => lastSeason;
            set => RaiseAndSetIfChanged(ref lastSeason, value);
        }

        public long ThisSeason
        {
            get => thisSeason;
            set => RaiseAndSetIfChanged(ref thisSeason, value);
        }

        internal void SaveViewChanges(List<IncomeStatementMonthlyDetails> originalPreviousMonths)
        {
            // Each setter call runs only if that property changed since the last reset.
            ExecuteIfChangedInViewModel(nameof(ThisMonth), () => setter(incomeStatement.ThisMonth, ThisMonth));
            ExecuteIfChangedInViewModel(nameof(LastMonth), () => setter(incomeStatement.LastMonth, LastMonth));
            ExecuteIfChangedInViewModel(nameof(LastSeason), () => setter(incomeStatement.LastSeason, LastSeason));
            ExecuteIfChangedInViewModel(nameof(ThisSeason), () => setter(incomeStatement.ThisSeason, ThisSeason));

            // The loop walks the caller's list and matches view models by ReferenceDate. A month
            // with no matching view model is skipped, and a view model with no entry in the list
            // is never written.
            foreach (var previousMonth in originalPreviousMonths)
            {
                var viewModel = PreviousMonths.FirstOrDefault(x => x.ReferenceDate == previousMonth.ReferenceDate);

                if (viewModel != null)
                {
                    if (viewModel.HasChangedProperties)
                    {
                        viewModel.ExecuteIfChangedInViewModel(nameof(viewModel.Value), () => setter(previousMonth, viewModel.Value));
                        viewModel.ResetChangedProperties();
                    }
                }
            }

            // Clearing tracking afterwards stops the next save from writing the same values again.
            ResetChangedProperties();
        }

        protected void LoadView()
        {
            ThisMonth = getter(incomeStatement.ThisMonth);
            LastMonth = getter(incomeStatement.LastMonth);

            ThisSeason = getter(incomeStatement.ThisSeason);
            LastSeason = getter(incomeStatement.LastSeason);

            var previousMonths = incomeStatement.PreviousMonths
                .Select((x, index) => new MonthlyValueViewModel(x.ReferenceDate, getter(x), index))
                .ToList();

            PreviousMonths = new ObservableCollection<MonthlyValueViewModel>(previousMonths);

            // Without this reset, the values just loaded would count as edits and be written back
            // on the next save.
            ResetChangedProperties();
        }
    }
}
