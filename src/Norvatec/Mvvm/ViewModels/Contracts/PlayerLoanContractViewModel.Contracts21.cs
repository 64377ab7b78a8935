using Norvatec.Framework.GameObjects;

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
