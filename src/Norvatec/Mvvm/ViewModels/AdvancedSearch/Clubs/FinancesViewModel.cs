/*
 * Acts as a club search panel that narrows a sequence of clubs by six money ranges and one
 * benefactor kind, all held in bindable properties. Filter reads the current property values on
 * each call, chains one range test per finance value, then passes the result through
 * FilterBySugarDaddy. ResetFilters puts every setting back to its default and rebuilds the list of
 * benefactor choices. The constructor calls it, so the choice list and selection are filled before
 * anything binds to them.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Clubs
{
    internal partial class FinancesViewModel : ViewModel, IItemFilter<Club>
    {
        // Fields
        private RangeValues balance;
        private RangeValues seasonTransferBudget;
        private RangeValues remainingTransferBudget;
        private RangeValues wageBudget;
        private RangeValues averageMatchTicketPrice;
        private RangeValues stadiumRentalPerYear;
        private IEnumerable<ClubSugarDaddyType> availableSugarDaddyTypes;
        private ClubSugarDaddyType selectedSugarDaddyType;

        // Constructors
        public FinancesViewModel()
        {
            // Without this call the ranges and the choice list would start as null rather than as
            // defaults.
            ResetFilters();
        }

        // Properties
        public RangeValues Balance
        {
            get => balance;
            set => RaiseAndSetIfChanged(ref balance, value);
        }

        public RangeValues SeasonTransferBudget
        {
            get => seasonTransferBudget;
            set => RaiseAndSetIfChanged(ref seasonTransferBudget, value);
        }

        public RangeValues RemainingTransferBudget
        {
            get => remainingTransferBudget;
            set => RaiseAndSetIfChanged(ref remainingTransferBudget, value);
        }

        public RangeValues WageBudget
        {
            get => wageBudget;
            set => RaiseAndSetIfChanged(ref wageBudget, value);
        }

        public RangeValues AverageMatchTicketPrice
        {
            get => averageMatchTicketPrice;
            set => RaiseAndSetIfChanged(ref averageMatchTicketPrice, value);
        }

        public RangeValues StadiumRentalPerYear
        {
            get => stadiumRentalPerYear;
            set => RaiseAndSetIfChanged(ref stadiumRentalPerYear, value);
        }

        public IEnumerable<ClubSugarDaddyType> AvailableSugarDaddyTypes
        {
            get => availableSugarDaddyTypes;
            set => RaiseAndSetIfChanged(ref availableSugarDaddyTypes, value);
        }

        public ClubSugarDaddyType SelectedSugarDaddyType
        {
            get => selectedSugarDaddyType;
            set => RaiseAndSetIfChanged(ref selectedSugarDaddyType, value);
        }

        // Methods
        public IEnumerable<Club> Filter(IEnumerable<Club> items)
        {
            // A club whose Finances is null reads as -1 for every value through the
            // null-conditional fallback, so it is compared to each range as -1 instead of throwing
            // on a null dereference.
            items = items
                .FilterRange(Balance, p => p.Finances?.Balance ?? -1, true)
                .FilterRange(SeasonTransferBudget, p => p.Finances?.SeasonTransferBudget ?? -1, true)
                .FilterRange(RemainingTransferBudget, p => p.Finances?.RemainingTransferBudget ?? -1, true)
                .FilterRange(WageBudget, p => p.Finances?.WageBudget ?? -1, true)
                .FilterRange(AverageMatchTicketPrice, p => p.Finances?.AverageMatchTicketPrice ?? -1, true)
                .FilterRange(StadiumRentalPerYear, p => p.Finances?.StadiumRentalPerYear ?? -1, true);
            // With Sugar Daddies
            items = FilterBySugarDaddy(items);
            // The range tests and the benefactor test apply one after another, so a club must pass
            // all seven to be returned.
            return items;
        }

        /// <summary>
        /// Every money range goes back to 0 to 0, which Filter skips, and the benefactor choice to
        /// Any, so the panel keeps every club.
        /// </summary>
        public void ResetFilters()
        {
            Balance = new RangeValues();
            SeasonTransferBudget = new RangeValues();
            RemainingTransferBudget = new RangeValues();
            WageBudget = new RangeValues();
            AverageMatchTicketPrice = new RangeValues();
            StadiumRentalPerYear = new RangeValues();
            // Any shares its value with Unset, so Distinct lists it once.
            AvailableSugarDaddyTypes = Enum.GetValues(typeof(ClubSugarDaddyType)).Cast<ClubSugarDaddyType>().Distinct().OrderBy(p => p).ToList();
            // This is set after the choice list is rebuilt, so the selection is one of the listed
            // values.
            SelectedSugarDaddyType = ClubSugarDaddyType.Any;
        }

        /// <summary>
        /// Any keeps every club. Any other choice keeps the clubs with finance data whose
        /// benefactor is of that kind; None keeps those without one.
        /// </summary>
        private IEnumerable<Club> FilterBySugarDaddy(IEnumerable<Club> items)
        {
            // The choices other than Any and Unset name the benefactor kinds one for one.
            if (!Enum.TryParse(SelectedSugarDaddyType.ToString(), out SugarDaddyType sugarDaddyType))
            {
                // For example, Any has no matching benefactor kind name, so the parse fails and
                // every club comes back unchanged.
                return items;
            }

            // The selection is mapped to SugarDaddyType by name, not by number, so the two enums
            // need only share names. Clubs without finance data drop out here even when None is
            // chosen.
            return items.Where(club => club.Finances != null && club.Finances.SugarDaddy == sugarDaddyType);
        }
    }
}
