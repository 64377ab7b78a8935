/*
 * Gathers the club mass-edit panels into one filter chain over clubs. Apply hands the sequence to
 * the overview, finances and stadium panels in turn, each receiving what the previous one
 * returned, and ResetFilters restores each panel that is set; both methods reach the panels
 * through the three properties.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ContractResolver;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Clubs
{
    internal class ClubsMassEditViewModel : ViewModel, IItemFilterChain<Club>
    {
        /// <summary>
        /// Backing fields for the three panels; replacing a panel through its property changes what
        /// Apply and ResetFilters work on.
        /// </summary>
        private OverviewViewModel overviewViewModel;
        private FinancesViewModel financesViewModel;
        private StadiumViewModel stadiumViewModel;

        /// <summary>
        /// Every panel is made up front, so Apply finds them all.
        /// </summary>
        public ClubsMassEditViewModel()
        {
            Overview = new OverviewViewModel();
            Finances = new FinancesViewModel();
            Stadium = new StadiumViewModel();
        }

        public OverviewViewModel Overview
        {
            get => overviewViewModel; set => RaiseAndSetIfChanged(ref overviewViewModel, value);
        }

        public FinancesViewModel Finances
        {
            get => financesViewModel; set => RaiseAndSetIfChanged(ref financesViewModel, value);
        }

        public StadiumViewModel Stadium
        {
            get => stadiumViewModel; set => RaiseAndSetIfChanged(ref stadiumViewModel, value);
        }

        /// <summary>
        /// The order is fixed: overview, then finances, then stadium. A null panel is passed over
        /// by the Apply extension, which returns the sequence as it got it, and a null items
        /// argument yields null.
        /// </summary>
        public IEnumerable<Club> Apply(IEnumerable<Club> items)
        {
            return items.Apply(Overview)
                .Apply(Finances)
                .Apply(Stadium);
        }

        protected override PropertyIgnoreSerializerContractResolver GetJsonContractResolver()
        {
            var jsonContractResolver = base.GetJsonContractResolver();

            // Both names join the ignore list of the resolver built by the base class, so
            // properties with these names stay out of this view model's JSON.
            jsonContractResolver.IgnorePropertyByName("AvailableStatusTypes", "AvailableSugarDaddyTypes");

            return jsonContractResolver;
        }

        /// <summary>
        /// Each panel goes back to its own starting values; the panels themselves are kept.
        /// </summary>
        public void ResetFilters()
        {
            Overview?.ResetFilters();
            Finances?.ResetFilters();
            Stadium?.ResetFilters();
        }
    }
}
