/*
 * Combines three search panels into one club filter. Filter passes the club sequence through the
 * overview, finances and stadium panels in that order, and each panel narrows what the previous
 * one kept. A null sequence comes back as null, and a panel set to null is skipped instead of
 * failing. Game data reaches only the overview panel, and the three listed "Available" properties
 * are handed to the JSON resolver's ignore list.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ContractResolver;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Clubs
{
    internal class ClubsAdvancedSearchViewModel : ViewModel, IItemFilter<Club>
    {
        private OverviewViewModel overviewViewModel;
        private FinancesViewModel financesViewModel;
        private StadiumViewModel stadiumViewModel;

        /// <summary>
        /// All three panels are created here, so Filter and ResetFilters find them set unless a
        /// caller later assigns null to one of them.
        /// </summary>
        public ClubsAdvancedSearchViewModel()
        {
            Overview = new OverviewViewModel();
            Finances = new FinancesViewModel();
            Stadium = new StadiumViewModel();
        }

        public OverviewViewModel Overview
        {
            get => overviewViewModel;
            set => RaiseAndSetIfChanged(ref overviewViewModel, value);
        }

        public FinancesViewModel Finances
        {
            get => financesViewModel;
            set => RaiseAndSetIfChanged(ref financesViewModel, value);
        }

        public StadiumViewModel Stadium
        {
            get => stadiumViewModel;
            set => RaiseAndSetIfChanged(ref stadiumViewModel, value);
        }

        public IEnumerable<Club> Filter(IEnumerable<Club> items)
        {
            return items
                .ApplyFilters(Overview)
                .ApplyFilters(Finances)
                .ApplyFilters(Stadium);
        }

        /// <summary>
        /// Only the overview panel gets the game data. The finances and stadium panels receive
        /// nothing here.
        /// </summary>
        internal void UpdateDataFromGameContext(IGameEntity gameContext)
        {
            Overview.UpdateDataFromGameContext(gameContext);
        }

        protected override PropertyIgnoreSerializerContractResolver GetJsonContractResolver()
        {
            PropertyIgnoreSerializerContractResolver resolver = base.GetJsonContractResolver();
            resolver.IgnorePropertyByName("AvailableCountries", "AvailableStatusTypes", "AvailableSugarDaddyTypes");
            return resolver;
        }

        /// <summary>
        /// Each panel goes back to its own starting filters; the panels themselves are kept.
        /// </summary>
        public void ResetFilters()
        {
            Overview?.ResetFilters();
            Finances?.ResetFilters();
            Stadium?.ResetFilters();
        }
    }
}
