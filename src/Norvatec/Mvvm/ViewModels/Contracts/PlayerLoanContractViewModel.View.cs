using System.Collections.ObjectModel;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal partial class PlayerLoanContractViewModel
    {
        private ObservableCollection<ContractBonusViewModel> bonus = new ObservableCollection<ContractBonusViewModel>();

        public PlayerLoanContractViewModel(LoanContract loanContract)
        {
            this.loanContract = loanContract;
        }

        public void LoadView()
        {
            if (loanContract == null)
                return;

            // The contract's own club is the one the player is loaned from; LoanedToTeam is the
            // other side.
            LoanFrom = loanContract.Club?.Name;
            AgreedPrice = loanContract.AgreedPrice;
            LoanMonthlyFee = loanContract.LoanMonthlyFee;
            UnusedLoanMonthlyFee = loanContract.UnusedMonthlyFee;
            Wages = loanContract.WagePerWeek;
            StartDate = loanContract.ContractStarted;
            EndDate = loanContract.ContractExpiryDate;
            SignedDate = loanContract.ContractSignedDate;

            var list = new ObservableCollection<ContractBonusViewModel>();
            foreach (var item in loanContract.BonusAndClause)
            {
                var bonusItem = new ContractBonusViewModel(item);
                bonusItem.LoadView();
                list.Add(bonusItem);
            }

            Bonus = list;
        }

        public string SaveViewChanges()
        {
            if (loanContract == null)
                return string.Empty;

            loanContract.AgreedPrice = AgreedPrice;
            loanContract.LoanMonthlyFee = LoanMonthlyFee;
            loanContract.UnusedMonthlyFee = UnusedLoanMonthlyFee;
            loanContract.WagePerWeek = Wages;
            loanContract.ContractStarted = StartDate;
            loanContract.ContractExpiryDate = EndDate;
            loanContract.ContractSignedDate = SignedDate;

            foreach (var item in Bonus)
                item.SaveViewChanges();

            return string.Empty;
        }
    }
}

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal partial class PlayerLoanContractViewModel
    {
        /// <summary>
        /// The contracts list's form: the loan and the name of the club the player is loaned
        /// from (shown until LoadView reads it from the loan).
        /// </summary>
        public PlayerLoanContractViewModel(LoanContract loanContract, string loanFrom)
            : this(loanContract)
        {
            LoanFrom = loanFrom;
        }

        /// <summary>The contracts list's tab header.</summary>
        public string HeaderDescription => LanguageText.GetText("/MainWindow/Contracts/LoanContract/@Name");
    }
}
