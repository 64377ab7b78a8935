/*
 * Wraps one ClubDebt for editing. LoadView copies the loan's amounts, dates, lender type and two
 * flags into bindable properties, and SaveViewChanges writes each changed one back to the same
 * ClubDebt. LoanTypesList supplies every MoneyLoanedFrom value for choosing SelectedType.
 * Properties hold their defaults until LoadView runs. Both methods finish with
 * ResetChangedProperties, so the next save compares against the values current at that point.
 */
using Norvatec.Mvvm.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances
{
    internal class LoanItemViewModel : ViewModel, IGenericView, ISavableView
    {
        private IEnumerable<MoneyLoanedFrom> loanTypesList;
        private MoneyLoanedFrom selectedType;
        private long originalDebt;
        private long monthlyRepayment;
        private long monthlyInterestRepayment;
        private long conditionalRepayment;
        private bool includeInFPPCalculations;
        private bool interestOnlyPayment;
        private DateTime endDate;
        private DateTime startDate;
        /// <summary>
        /// The debt being edited: every read in LoadView and every write in SaveViewChanges goes
        /// through this one reference, and the Loan property exposes it to whoever holds the item.
        /// </summary>
        private readonly ClubDebt loan;

        public LoanItemViewModel(ClubDebt loan) : base(true)
        {
            this.loan = loan;
            // Enum.GetValues returns values sorted by their underlying numbers, so the list
            // follows that order and not declaration order. The query is deferred, so it runs
            // again each time the list is enumerated.
            this.LoanTypesList = (from object LoanedMoneyType in Enum.GetValues(typeof(MoneyLoanedFrom))
                                  select (MoneyLoanedFrom)LoanedMoneyType);
        }

        public IEnumerable<MoneyLoanedFrom> LoanTypesList { get => loanTypesList; set => this.RaiseAndSetIfChanged(ref loanTypesList, value); }
        public MoneyLoanedFrom SelectedType { get => selectedType; set => this.RaiseAndSetIfChanged(ref selectedType, value); }
        public long OriginalDebt { get => originalDebt; set => this.RaiseAndSetIfChanged(ref originalDebt, value); }
        public long MonthlyRepayment { get => monthlyRepayment; set => this.RaiseAndSetIfChanged(ref monthlyRepayment, value); }
        public long MonthlyInterestRepayment { get => monthlyInterestRepayment; set => this.RaiseAndSetIfChanged(ref monthlyInterestRepayment, value); }
        public long ConditionalRepayment { get => conditionalRepayment; set => this.RaiseAndSetIfChanged(ref conditionalRepayment, value); }
        public bool IncludeInFPPCalculations { get => includeInFPPCalculations; set => this.RaiseAndSetIfChanged(ref includeInFPPCalculations, value); }
        public bool InterestOnlyPayment { get => interestOnlyPayment; set => this.RaiseAndSetIfChanged(ref interestOnlyPayment, value); }
        public DateTime EndDate { get => endDate; set => this.RaiseAndSetIfChanged(ref endDate, value); }
        public DateTime StartDate { get => startDate; set => this.RaiseAndSetIfChanged(ref startDate, value); }
        internal ClubDebt Loan { get => loan; }

        /// <summary>
        /// Unlike the overview view, this method calls no base load. SelectedType takes the loan's
        /// LoanedFrom, and a value that is not a defined enum member will not appear among the
        /// choices in LoanTypesList.
        /// </summary>
        public void LoadView()
        {
            this.OriginalDebt = this.loan.OriginalDebt;
            this.MonthlyRepayment = this.loan.MonthlyRepayment;
            this.MonthlyInterestRepayment = this.loan.MonthlyInterestRepayment;
            this.ConditionalRepayment = this.loan.ConditionalRepayment;
            this.SelectedType = this.loan.LoanedFrom;
            this.StartDate = this.loan.StartDate;
            this.EndDate = this.loan.EndDate;
            this.IncludeInFPPCalculations = this.loan.IncludeInFPPCalculations;
            this.InterestOnlyPayment = this.loan.InterestOnlyPayment;
            // Clearing here makes the values just copied in the baseline, so the assignments above
            // are not written back as edits on the next save.
            this.ResetChangedProperties();
        }

        public string SaveViewChanges()
        {
            // Each call names the property, reads and writes the matching ClubDebt member, and
            // passes the view's current value. The nine calls cover every field loaded in
            // LoadView. StartDate and EndDate are written independently, so nothing here checks
            // that one comes before the other.
            this.ExecuteIfChangedIngame(nameof(this.OriginalDebt), () => this.loan.OriginalDebt, value => this.loan.OriginalDebt = value, OriginalDebt);
            this.ExecuteIfChangedIngame(nameof(this.MonthlyRepayment), () => this.loan.MonthlyRepayment, value => this.loan.MonthlyRepayment = value, MonthlyRepayment);
            this.ExecuteIfChangedIngame(nameof(this.MonthlyInterestRepayment), () => this.loan.MonthlyInterestRepayment, value => this.loan.MonthlyInterestRepayment = value, MonthlyInterestRepayment);
            this.ExecuteIfChangedIngame(nameof(this.ConditionalRepayment), () => this.loan.ConditionalRepayment, value => this.loan.ConditionalRepayment = value, ConditionalRepayment);
            this.ExecuteIfChangedIngame(nameof(this.SelectedType), () => this.loan.LoanedFrom, value => this.loan.LoanedFrom = value, SelectedType);
            this.ExecuteIfChangedIngame(nameof(this.StartDate), () => this.loan.StartDate, value => this.loan.StartDate = value, StartDate);
            this.ExecuteIfChangedIngame(nameof(this.EndDate), () => this.loan.EndDate, value => this.loan.EndDate = value, EndDate);
            this.ExecuteIfChangedIngame(nameof(this.IncludeInFPPCalculations), () => this.loan.IncludeInFPPCalculations, value => this.loan.IncludeInFPPCalculations = value, IncludeInFPPCalculations);
            this.ExecuteIfChangedIngame(nameof(this.InterestOnlyPayment), () => this.loan.InterestOnlyPayment, value => this.loan.InterestOnlyPayment = value, InterestOnlyPayment);
            ResetChangedProperties();
            // An empty string is returned where the overview view returns a localized message, so
            // a caller that shows this result has no text to display.
            return string.Empty;
        }
    }
}
