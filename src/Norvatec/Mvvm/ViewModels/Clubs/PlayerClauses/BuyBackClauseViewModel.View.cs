namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal partial class BuyBackClauseViewModel
    {
        protected override void LoadView()
        {
            base.LoadView();
            BuyBackFee = clause.BuyBackFee;
            StartDate = clause.StartDate;
            EndDate = clause.EndDate;
        }

        internal override void SaveChanges()
        {
            clause.BuyBackFee = BuyBackFee;
            clause.StartDate = StartDate;
            clause.EndDate = EndDate;
        }
    }
}
