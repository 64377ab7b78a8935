/*
 * Holds the editable state of one club loan (its source, amount and end date) plus the list of
 * loan sources to choose from. The constructor stores the ClubDebt, exposed read-only through
 * Loan, and fills the source list from every MoneyLoanedFrom value in underlying-value order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class LoanViewModel : ViewModel, Interfaces.IGenericView, Interfaces.ISavableView
    {
        private IEnumerable<MoneyLoanedFrom> loanTypesList;
        private MoneyLoanedFrom selectedType;
        private long value;
        private DateTime endDate;
        private readonly ClubDebt loan;

        public LoanViewModel(ClubDebt loan)
        {
            this.loan = loan;

            LoanTypesList = Enum.GetValues(typeof(MoneyLoanedFrom)).Cast<MoneyLoanedFrom>();
        }

        public IEnumerable<MoneyLoanedFrom> LoanTypesList
        {
            get { return loanTypesList; }
            set { RaiseAndSetIfChanged(ref loanTypesList, value, nameof(LoanTypesList)); }
        }
        public MoneyLoanedFrom SelectedType
        {
            get { return selectedType; }
            set { RaiseAndSetIfChanged(ref selectedType, value, nameof(SelectedType)); }
        }
        public long Value
        {
            get { return value; }
            // this.value names the field because the setter's implicit value parameter shadows it;
            // without it the helper would target the parameter and the field would never change.
            set { RaiseAndSetIfChanged(ref this.value, value, nameof(Value)); }
        }
        public DateTime EndDate
        {
            get { return endDate; }
            set { RaiseAndSetIfChanged(ref endDate, value, nameof(EndDate)); }
        }

        public ClubDebt Loan
        {
            get { return loan;}
        }
    }
}
