namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal partial class AppearanceMoneyClauseViewModel
    {
        protected override void LoadView()
        {
            base.LoadView();
            Total = clause.Appearances;
            TotalSoFar = clause.AppearancesSoFar;
            Fee = clause.Fee;
            AppearanceType = clause.Type;
        }

        /// <summary>
        /// The appearance counts are signed bytes in the game, so only -128 to 127 are kept.
        /// </summary>
        internal override void SaveChanges()
        {
            clause.Appearances = (sbyte)Total;
            clause.AppearancesSoFar = (sbyte)TotalSoFar;
            clause.Fee = Fee;
            clause.Type = AppearanceType;
        }
    }
}
