/*
 * Presents one OtherIncome as a set of bindable fields for an editor row. LoadView copies the
 * income's type, total value, dates and the renew and fixed flags into the properties, then clears
 * the change tracking so the copied values do not count as edits. SaveViewChanges passes
 * ExecuteIfChangedIngame the property name, a getter and a setter on the wrapped income, and the
 * edited value for each of the six properties. It then clears the tracking again. The properties
 * hold only defaults until LoadView has run.
 */
namespace Norvatec.Mvvm.ViewModels.Clubs.Finances
{
    using Norvatec.Framework.GameObjects;
    using Norvatec.Mvvm.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    internal class SponsorsAndOtherIncomesItemViewModel : ViewModel, IGenericView, ISavableView
    {
        private IEnumerable<OtherIncomeType> otherIncomeTypesList;
        private OtherIncomeType selectedType;
        private long totalValue;
        private DateTime startDate;
        private DateTime endDate;
        private bool renewIncome;
        private bool fixedValue;
        /// <summary>
        /// The wrapped income is the only object that SaveViewChanges writes to, and it is exposed
        /// read-only through OtherIncome.
        /// </summary>
        private readonly OtherIncome otherIncome;
        public SponsorsAndOtherIncomesItemViewModel(OtherIncome otherIncome) : base(true)
        {
            this.otherIncome = otherIncome;
            // Offers every member of OtherIncomeType. Cast is deferred, so the sequence walks the
            // enum value array each time it is enumerated.
            this.OtherIncomeTypesList = typeof(OtherIncomeType).GetEnumValues().Cast<OtherIncomeType>();
        }
        public IEnumerable<OtherIncomeType> OtherIncomeTypesList
        {
            get => this.otherIncomeTypesList;
            set => this.RaiseAndSetIfChanged(ref this.otherIncomeTypesList, value);
        }
        public OtherIncomeType SelectedType
        {
            get => this.selectedType;
            set => this.RaiseAndSetIfChanged(ref this.selectedType, value);
        }
        public long TotalValue
        {
            get => this.totalValue;
            set => this.RaiseAndSetIfChanged(ref this.totalValue, value);
        }
        public DateTime StartDate
        {
            get => this.startDate;
            set => this.RaiseAndSetIfChanged(ref this.startDate, value);
        }
        public DateTime EndDate
        {
            get => this.endDate;
            set => this.RaiseAndSetIfChanged(ref this.endDate, value);
        }
        public bool RenewIncome
        {
            get => this.renewIncome;
            set => this.RaiseAndSetIfChanged(ref this.renewIncome, value);
        }
        public bool FixedValue
        {
            get => this.fixedValue;
            set => this.RaiseAndSetIfChanged(ref this.fixedValue, value);
        }
        internal OtherIncome OtherIncome => this.otherIncome;
        public void LoadView()
        {
            this.SelectedType = this.otherIncome.Type;
            this.TotalValue = this.otherIncome.TotalValue;
            this.StartDate = this.otherIncome.StartDate;
            this.EndDate = this.otherIncome.EndDate;
            this.RenewIncome = this.otherIncome.RenewIncome;
            this.FixedValue = this.otherIncome.FixedValue;
            // Without this reset, the values just copied from the income would look like user
            // edits.
            this.ResetChangedProperties();
        }
        public string SaveViewChanges()
        {
            this.ExecuteIfChangedIngame(nameof(this.SelectedType), () => this.otherIncome.Type, value => this.otherIncome.Type = value, this.SelectedType);
            this.ExecuteIfChangedIngame(nameof(this.TotalValue), () => this.otherIncome.TotalValue, value => this.otherIncome.TotalValue = value, this.TotalValue);
            this.ExecuteIfChangedIngame(nameof(this.StartDate), () => this.otherIncome.StartDate, value => this.otherIncome.StartDate = value, this.StartDate);
            this.ExecuteIfChangedIngame(nameof(this.EndDate), () => this.otherIncome.EndDate, value => this.otherIncome.EndDate = value, this.EndDate);
            this.ExecuteIfChangedIngame(nameof(this.RenewIncome), () => this.otherIncome.RenewIncome, value => this.otherIncome.RenewIncome = value, this.RenewIncome);
            this.ExecuteIfChangedIngame(nameof(this.FixedValue), () => this.otherIncome.FixedValue, value => this.otherIncome.FixedValue = value, this.FixedValue);
            // Cleared after the write-back so that a later save starts from a clean tracking
            // state.
            this.ResetChangedProperties();
            // A single row produces no message of its own, so an empty string is returned.
            return string.Empty;
        }
    }
}
