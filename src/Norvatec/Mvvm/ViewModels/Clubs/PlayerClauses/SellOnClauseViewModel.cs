/*
 * Edits a sell-on clause's percentage and signed-for amount. LoadView runs in the constructor
 * after the base has taken the clause, and SaveChanges copies both values back to that clause.
 */
using Norvatec.Framework.GameObjects.PlayerClauses;

namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal partial class SellOnClauseViewModel : PlayerClauseViewModel<SellOnClause>
    {
        private int percentage;
        private long signedFor;

        public SellOnClauseViewModel(SellOnClause clause) : base(clause)
        {
            LoadView();
        }

        public int Percentage
        {
            get => percentage;
            set => this.RaiseAndSetIfChanged(ref percentage, value);
        }

        public long SignedFor
        {
            get => signedFor;
            set => this.RaiseAndSetIfChanged(ref signedFor, value);
        }

        protected override string GetClauseType()
        {
            return LanguageText.GetNameOrDefault("ClubPlayerClauses/SellOnClause", "Sell on clause");
        }

        internal override void SaveChanges()
        {
            // The clause holds the percentage as an sbyte, so the int is narrowed here; values
            // from -128 to 127 keep their value.
            clause.Percentage = (sbyte) Percentage;
            clause.SignedFor = SignedFor;
        }
    }
}
