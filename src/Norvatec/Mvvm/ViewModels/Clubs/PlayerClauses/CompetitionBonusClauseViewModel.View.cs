namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal partial class CompetitionBonusClauseViewModel
    {
        protected override void LoadView()
        {
            base.LoadView();
            Value = clause.Value;
            Competition = clause.Competition;
            EndDate = clause.EndDate;
        }
    }
}
