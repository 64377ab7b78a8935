namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class LoanViewModel
    {
        /// <summary>
        /// Copies the debt's lender, amount and end date into the editable properties.
        /// </summary>
        public void LoadView()
        {
            SelectedType = loan.LoanedFrom;
            Value = loan.Amount;
            EndDate = loan.EndDate;
        }

        /// <summary>
        /// Writes the edited lender, amount and end date back to the debt.
        /// </summary>
        public string SaveViewChanges()
        {
            loan.LoanedFrom = SelectedType;
            loan.Amount = Value;
            loan.EndDate = EndDate;
            return string.Empty;
        }
    }
}
