/*
 * Bindable view state for an AppearanceMoneyClause: a total, a running total, a fee and an
 * appearance type, each stored through RaiseAndSetIfChanged, plus the list of choices for the
 * type. The constructor fills that list before loading the view from the clause.
 */
using Norvatec.Framework.GameObjects.PlayerClauses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal partial class AppearanceMoneyClauseViewModel : PlayerClauseViewModel<AppearanceMoneyClause>
    {
        private int total;
        private int totalSoFar;
        private long fee;
        private AppearenceType type;
        private IEnumerable<AppearenceType> availableTypes;

        public AppearanceMoneyClauseViewModel(AppearanceMoneyClause clause) : base(clause)
        {
            // Every AppearenceType value, ordered by its underlying numeric value.
            AvailableTypes = ((AppearenceType[])Enum.GetValues(typeof(AppearenceType)))
                             .Cast<AppearenceType>()
                             .OrderBy(p => p);
            // The base constructor has already called LoadView once; this second call comes after
            // AvailableTypes is set.
            LoadView();
        }

        protected override string GetClauseType()
        {
            return LanguageText.GetNameOrDefault("ClubPlayerClauses/AppearanceMoneyClause", "Appearance money");
        }

        public IEnumerable<AppearenceType> AvailableTypes 
        {
            get => availableTypes;
            set => RaiseAndSetIfChanged(ref availableTypes, value);
        }
        public int Total
        {
            get => total;
            set => RaiseAndSetIfChanged(ref total, value);
        }
        public int TotalSoFar 
        {
            get => totalSoFar;
            set => RaiseAndSetIfChanged(ref totalSoFar, value);
        }
        public long Fee 
        {
            get => fee;
            set => RaiseAndSetIfChanged(ref fee, value);
        }

        public AppearenceType AppearanceType
        {
            get => type;
            set => RaiseAndSetIfChanged(ref type, value);
        }
    }
}
