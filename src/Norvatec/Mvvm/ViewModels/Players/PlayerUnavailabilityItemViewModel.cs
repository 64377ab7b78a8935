/*
 * Edits one player unavailability entry. The user picks a scope, and for some scopes also a
 * continent, competition or nation found through search. SaveChanges writes the scope, the chosen
 * item's row id and, where the reason is hidden, a cleared reason back to the PlayerUnavailability
 * object. Setting Scope clears the chosen item and recomputes which inputs are visible, so the
 * scope drives both the form and the checks in SaveChanges. A search result arrives through
 * ChangeCurrentItem_Completed, which stores the object and refreshes CurrentItemName. SaveChanges
 * throws a GameException carrying a localized warning when the chosen item's type does not fit the
 * scope.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class PlayerUnavailabilityItemViewModel : ViewModel
    {
        IEnumerable<UnavailabilityScope> scopeList;
        IEnumerable<UnavailabilityReason> reasonList;
        UnavailabilityScope scope;
        /// <summary>
        /// Can hold any BaseObject chosen through search; only SaveChanges checks that its type
        /// matches the scope.
        /// </summary>
        BaseObject currentItem;
        bool currentItemIsVisible;
        bool reasonIsVisible;
        DateTime startDate;
        UnavailabilityReason reason;
        short numberOfDays;
        sbyte numberOfPoints;
        sbyte numberOfMatches;
        sbyte numberOfMatchesFulfilled;

        public PlayerUnavailability PlayerUnavailability { get; }

        public ICommand ChangeItemCommand { get; private set; }

        public UnavailabilityScope Scope
        {
            get => scope;

            set
            {
                // The comparison must run before RaiseAndSetIfChanged, because afterwards scope
                // already equals value; clearing the item stops one picked for the old scope from
                // being saved under the new one.
                if (scope != value)
                    CurrentItem = null;

                this.RaiseAndSetIfChanged(ref scope, value);
                // Runs on every set, even when the value is unchanged, so the visibility flags
                // always match the current scope.
                UpdateVisibleItems();
            }
        }

        public bool CurrentItemIsVisible
        {
            get => currentItemIsVisible;
            private set => this.RaiseAndSetIfChanged(ref currentItemIsVisible, value);
        }

        public bool ReasonIsVisible
        {
            get => reasonIsVisible;
            private set => this.RaiseAndSetIfChanged(ref reasonIsVisible, value);
        }

        /// <summary>
        /// Null while no item is chosen.
        /// </summary>
        public string CurrentItemName => currentItem?.ToString();

        public IEnumerable<UnavailabilityScope> ScopeList
        {
            get => scopeList;
            set => this.RaiseAndSetIfChanged(ref scopeList, value);
        }

        public IEnumerable<UnavailabilityReason> ReasonList
        {
            get => reasonList;
            set => this.RaiseAndSetIfChanged(ref reasonList, value);
        }

        public DateTime StartDate
        {
            get => startDate;
            set => this.RaiseAndSetIfChanged(ref startDate, value);
        }

        public short NumberOfDays
        {
            get => numberOfDays;
            set => this.RaiseAndSetIfChanged(ref numberOfDays, value);
        }

        public sbyte NumberOfPoints
        {
            get => numberOfPoints;
            set => this.RaiseAndSetIfChanged(ref numberOfPoints, value);
        }

        public UnavailabilityReason Reason
        {
            get => reason;
            set => this.RaiseAndSetIfChanged(ref reason, value);
        }

        public sbyte NumberOfMatches
        {
            get => numberOfMatches;
            set => this.RaiseAndSetIfChanged(ref numberOfMatches, value);
        }

        public sbyte NumberOfMatchesFulfilled
        {
            get => numberOfMatchesFulfilled;
            set => this.RaiseAndSetIfChanged(ref numberOfMatchesFulfilled, value);
        }

        internal void SaveChanges()
        {
            // The three scope tests are mutually exclusive, so at most one branch runs; scopes
            // such as GlobalBan need no item and pass without a check.
            if (ScopeRequiresContinent())
            {
                if (currentItem is not Continent)
                    throw new GameException(LanguageText.GetTextOrFallback("/MainWindow/Attributes/Unavailability/SelectContinent/@Name",
                        "The selected scope requires you to select a continent."), Stage2.Warning);
            }
            else if (ScopeRequiresCompetition())
            {
                if (currentItem is not League)
                    throw new GameException(LanguageText.GetTextOrFallback("/MainWindow/Attributes/Unavailability/SelectLeague/@Name",
                        "The selected scope requires you to select a competition."), Stage2.Warning);
            }
            else if (ScopeRequiresNation())
            {
                if (currentItem is not Nation)
                    throw new GameException(LanguageText.GetTextOrFallback("/MainWindow/Attributes/Unavailability/SelectNation/@Name",
                        "The selected scope requires you to select a nation."), Stage2.Warning);
            }

            // ReasonIsVisible is true for GlobalBan and for every scope that takes an item, so
            // only the remaining scopes get their reason reset to NoReason.
            if (!ReasonIsVisible)
                PlayerUnavailability.Reason = UnavailabilityReason.NoReason;

            PlayerUnavailability.Scope = scope;
            // Gets -1 when no item is chosen, for example after switching to GlobalBan, which
            // cleared CurrentItem.
            PlayerUnavailability.ItemRowId = GetCurrentItemId();
        }

        BaseObject CurrentItem
        {
            get => currentItem;
            // Assigns directly without comparing, so CurrentItemName is raised even when the same
            // object is set again.
            set
            {
                currentItem = value;
                RaisePropertyChanged(nameof(CurrentItemName));
            }
        }

        int GetCurrentItemId()
        {
            // Nation is tested first, then Continent, then League; null or any other BaseObject
            // type falls through to -1.
            if (currentItem is Nation nation)
                return nation.RowID;
            else if (currentItem is Continent continent)
                return continent.RowID;

            if (currentItem is League league)
                return league.RowID;

            return -1;
        }

        bool ScopeRequiresContinent() => scope is UnavailabilityScope.AllContinentCompetitions;

        bool ScopeRequiresCompetition() => scope is UnavailabilityScope.Competition;

        /// <summary>
        /// For example, DomesticLeague counts as requiring a nation, so SaveChanges accepts only a
        /// Nation, and the row id saved is that nation's RowID.
        /// </summary>
        bool ScopeRequiresNation() => scope is UnavailabilityScope.AllNationCompetitions | scope is UnavailabilityScope.DomesticLeague;

        void UpdateVisibleItems()
        {
            // AllContinentCompetitions, Competition, AllNationCompetitions and DomesticLeague show
            // both the item and the reason; GlobalBan shows the reason only; any other scope hides
            // both.
            CurrentItemIsVisible = ScopeRequiresContinent() | ScopeRequiresCompetition() | ScopeRequiresNation();
            ReasonIsVisible = (scope is UnavailabilityScope.GlobalBan) | ScopeRequiresContinent() | ScopeRequiresCompetition() | ScopeRequiresNation();
        }

        void ChangeCurrentItem_Completed(SearchItemResultViewModel item)
        {
            // A null result leaves the current item as it was, and so does a result whose Object
            // is not a BaseObject.
            if (item is null)
                return;

            if (item.Object is BaseObject baseObject)
                CurrentItem = baseObject;
        }
    }
}
