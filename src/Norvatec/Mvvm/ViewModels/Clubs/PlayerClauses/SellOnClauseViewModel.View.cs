namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal partial class SellOnClauseViewModel
    {
        protected override void LoadView()
        {
            base.LoadView();
            Percentage = clause.Percentage;
            SignedFor = clause.SignedFor;
        }
    }
}
