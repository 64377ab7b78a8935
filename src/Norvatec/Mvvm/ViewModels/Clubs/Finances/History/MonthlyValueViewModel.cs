/*
 * One editable monthly cell: a read-only reference date, which is the key used to find the
 * original summary on save, and a long value whose changes are tracked.
 */
using System;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances.History
{
    public class MonthlyValueViewModel : ViewModel
    {
        private DateTime referenceDate;
        private long value;

        public MonthlyValueViewModel(DateTime referenceDate, long value, int index) : base(initialize: true)
        {
            ReferenceDate = referenceDate;
            Value = value;            
            // Resetting makes the constructor's assignments not count as edits, so a save writes
            // back only values changed later.
            ResetChangedProperties();
        }

        public DateTime ReferenceDate
        {
            get => referenceDate;
            private set => this.RaiseAndSetIfChanged(ref referenceDate, value);
        }

        public long Value
        {
            get => value;
            set => this.RaiseAndSetIfChanged(ref this.value, value);
        }
    }
}
