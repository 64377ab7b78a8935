/*
 * Binds the ValidUntil date of an ArrangeFriendlyClause: LoadView copies it from the clause and
 * SaveChanges writes it back, so edits stay on the view model until SaveChanges runs.
 */
using Norvatec.Framework.GameObjects.PlayerClauses;
using System;

namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal class ArrangeFriendlyClauseViewModel : PlayerClauseViewModel<ArrangeFriendlyClause>
    {
        private DateTime validUntil;

        public ArrangeFriendlyClauseViewModel(ArrangeFriendlyClause clause) : base(clause)
        {
            LoadView();
        }

        public DateTime ValidUntil 
        {
            get => validUntil;
            set => RaiseAndSetIfChanged(ref validUntil, value);
        }

        internal override void SaveChanges()
        {
            clause.ValidUntil = ValidUntil;
        }

        /// <summary>
        /// Also runs from the base constructor through virtual dispatch, which works because clause
        /// is assigned there before that call.
        /// </summary>
        protected override void LoadView()
        {
            base.LoadView();
            ValidUntil = clause.ValidUntil;
        }

        protected override string GetClauseType()
        {
            return LanguageText.GetNameOrDefault("ClubPlayerClauses/ArrangeFriendly", "Arrange friendly");
        }
    }
}
