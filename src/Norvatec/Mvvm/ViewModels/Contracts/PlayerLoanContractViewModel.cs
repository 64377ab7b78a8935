/*
 * Holds the bindable fields of a loan contract editor: the lender name, agreed price, monthly fee
 * and unused monthly fee, wages, start, end and signed dates, and a collection of bonus editors.
 * It derives directly from ViewModel rather than ContractViewModel, so it declares its own Wages,
 * StartDate and EndDate instead of inheriting them. The LoanContract it edits is stored in a field
 * that is not readonly, unlike the contract in ContractViewModel.
 */
using System;
using System.Collections.ObjectModel;

using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal partial class PlayerLoanContractViewModel : ViewModel, IGenericView, ISavableView
    {
        private string loanFrom;
        private long agreedPrice;
        private long loanMonthlyFee;
        private long unusedLoanMonthlyFee;
        private long wages;
        private DateTime startDate;
        private DateTime endDate;
        private DateTime signedDate;
        private LoanContract loanContract;

        public long Wages { get => wages; set => RaiseAndSetIfChanged(ref wages, value); }
        public DateTime StartDate { get => startDate; set => RaiseAndSetIfChanged(ref startDate, value); }
        public DateTime EndDate { get => endDate; set => RaiseAndSetIfChanged(ref endDate, value); }
        public string LoanFrom { get => loanFrom; set => RaiseAndSetIfChanged(ref loanFrom, value); }
        public long AgreedPrice { get => agreedPrice; set => RaiseAndSetIfChanged(ref agreedPrice, value); }
        public long LoanMonthlyFee { get => loanMonthlyFee; set => RaiseAndSetIfChanged(ref loanMonthlyFee, value); }
        public long UnusedLoanMonthlyFee { get => unusedLoanMonthlyFee; set => RaiseAndSetIfChanged(ref unusedLoanMonthlyFee, value); }
        /// <summary>
        /// Reuses ContractBonusViewModel, so each loan bonus item loads and saves its own
        /// BonusAndClause in the same way as the bonuses in a player contract.
        /// </summary>
        public ObservableCollection<ContractBonusViewModel> Bonus { get => bonus; set => RaiseAndSetIfChanged(ref bonus, value); }
        public DateTime SignedDate { get => signedDate; set => RaiseAndSetIfChanged(ref signedDate, value); }
    }
}
