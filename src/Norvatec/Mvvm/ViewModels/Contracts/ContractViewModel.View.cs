namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal partial class ContractViewModel
    {
        /// <summary>
        /// Reads the working copies from the contract.
        /// </summary>
        public virtual void LoadView()
        {
            if (contract == null)
                return;

            Type = contract.ContractType;
            Wages = contract.WagePerWeek;
            StartDate = contract.ContractStarted;
            EndDate = contract.ContractExpiryDate;
        }

        /// <summary>
        /// Writes the working copies back to the contract; the contract's own date checks decide
        /// whether a date is taken.
        /// </summary>
        public virtual string SaveViewChanges()
        {
            if (contract == null)
                return string.Empty;

            contract.ContractType = Type;
            contract.WagePerWeek = Wages;
            contract.ContractStarted = StartDate;
            contract.ContractExpiryDate = EndDate;

            return string.Empty;
        }
    }
}

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal partial class ContractViewModel
    {
        /// <summary>The contracts list's tab header.</summary>
        public virtual string HeaderDescription => LanguageText.GetText("/MainWindow/Contracts/Contract/@Name");
    }
}
