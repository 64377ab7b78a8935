/*
 * Bindable view state for a CompetitionBonusClause: a bonus value, a League as the competition and
 * an end date; SaveChanges copies EndDate and Value onto the clause.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.PlayerClauses;
using System;

namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal partial class CompetitionBonusClauseViewModel : PlayerClauseViewModel<CompetitionBonusClause>
    {
        private long value;
        private League competition;
        private DateTime endDate;

        public CompetitionBonusClauseViewModel(CompetitionBonusClause clause) : base(clause)
        {
            LoadView();
        }

        public long Value 
        {
            get => value;
            // In the setter, value is the incoming argument, so this.value is needed to reach the
            // field; the getter has no such parameter and reads the field directly.
            set => RaiseAndSetIfChanged(ref this.value, value);
        }

        public League Competition 
        {
            get => competition;
            set => RaiseAndSetIfChanged(ref competition, value);
        }
        public DateTime EndDate 
        {
            get => endDate;
            set => RaiseAndSetIfChanged(ref endDate, value);
        }

        internal override void SaveChanges()
        {
            clause.EndDate = EndDate;
            clause.Value = Value;
        }

        protected override string GetClauseType()
        {
            return LanguageText.GetNameOrDefault("ClubPlayerClauses/CompetitionBonusClause", "Competition bonus");
        }
    }
}
