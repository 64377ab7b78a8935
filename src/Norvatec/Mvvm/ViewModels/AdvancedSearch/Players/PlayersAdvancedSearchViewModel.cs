/*
 * Gathers the seven tab view models of the player advanced search and runs them as one filter.
 * Filter passes the player sequence through each tab in turn with ApplyFilters, so a player must
 * pass every tab to be kept. Only the General and Contract tabs take data from the game context.
 * Their Available lists and the selected tab index are kept out of the JSON contract resolver.
 * ResetFilters returns every tab to its starting filters without replacing the tab.
 */
using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Persons;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Players
{
    internal class PlayersAdvancedSearchViewModel : ViewModel, IItemFilter<Player>
    {
        /// <summary>
        /// Index of the tab shown in the view. It plays no part in filtering and is kept out of
        /// JSON.
        /// </summary>
        private int selectedTabIndex;
        private GeneralViewModel general;
        private TechnicalAndGoalKeeperViewModel technicalAndGoalKeeper;
        private MentalAttributesViewModel mentalAttributes;
        private PhysicalAndHiddenViewModel physicalAndHidden;
        private PreferredMovesViewModel preferredMoves;
        private ContractViewModel contract;
        private PersonalityAttributesViewModel<Player> personalityAttributes;

        /// <summary>
        /// Every tab is made up front, so Filter and UpdateDataFromGameContext find them all.
        /// </summary>
        public PlayersAdvancedSearchViewModel()
        {
            General = new GeneralViewModel();
            TechnicalAndGoalKeeper = new TechnicalAndGoalKeeperViewModel();
            MentalAttributes = new MentalAttributesViewModel();
            PhysicalAndHidden = new PhysicalAndHiddenViewModel();
            PreferredMoves = new PreferredMovesViewModel();
            Contract = new ContractViewModel();
            PersonalityAttributes = new PersonalityAttributesViewModel<Player>();
        }

        public int SelectedTabIndex { get => selectedTabIndex; set => RaiseAndSetIfChanged(ref selectedTabIndex, value); }
        public GeneralViewModel General { get => general; set => RaiseAndSetIfChanged(ref general, value); }
        public TechnicalAndGoalKeeperViewModel TechnicalAndGoalKeeper { get => technicalAndGoalKeeper; set => RaiseAndSetIfChanged(ref technicalAndGoalKeeper, value); }
        public MentalAttributesViewModel MentalAttributes { get => mentalAttributes; set => RaiseAndSetIfChanged(ref mentalAttributes, value); }
        public PhysicalAndHiddenViewModel PhysicalAndHidden { get => physicalAndHidden; set => RaiseAndSetIfChanged(ref physicalAndHidden, value); }
        public PreferredMovesViewModel PreferredMoves { get => preferredMoves; set => RaiseAndSetIfChanged(ref preferredMoves, value); }
        public ContractViewModel Contract { get => contract; set => RaiseAndSetIfChanged(ref contract, value); }
        public PersonalityAttributesViewModel<Player> PersonalityAttributes { get => personalityAttributes; set => RaiseAndSetIfChanged(ref personalityAttributes, value); }

        public IEnumerable<Player> Filter(IEnumerable<Player> items)
        {
            // The order here differs from the order in which the tabs are declared: General and
            // Contract run before the attribute tabs. Each step narrows the output of the step
            // before it.
            return items
                .ApplyFilters(General)
                .ApplyFilters(Contract)
                .ApplyFilters(TechnicalAndGoalKeeper)
                .ApplyFilters(MentalAttributes)
                .ApplyFilters(PhysicalAndHidden)
                .ApplyFilters(PreferredMoves)
                .ApplyFilters(PersonalityAttributes);
        }

        /// <summary>
        /// Only General and Contract are refreshed here. The other tabs shown build their choices
        /// from fixed values, such as the 0 to 20 scale or Player.ValidMoveBits.
        /// </summary>
        internal void UpdateDataFromGameContext(IGameEntity gameContext)
        {
            General.UpdateDataFromGameContext(gameContext);
            Contract.UpdateDataFromGameContext(gameContext);
        }

        protected override Mvvm.ContractResolver.PropertyIgnoreSerializerContractResolver GetJsonContractResolver()
        {
            Mvvm.ContractResolver.PropertyIgnoreSerializerContractResolver baseResolver = base.GetJsonContractResolver();

            // nameof yields only the last name, such as AvailableCountries, so these properties
            // are ignored by their bare name rather than by the tab that owns them. They are the
            // lists of choices and the tab index, not filter values.
            baseResolver.IgnorePropertyByName(nameof(SelectedTabIndex),
                nameof(General.AvailableCountries),
                nameof(General.AvailableRatings),
                nameof(Contract.AvailableContractTypes),
                nameof(Contract.AvailableTeamStatus),
                nameof(Contract.ContractExpirationStatus),
                nameof(Contract.AvailableTransferStatus));

            return baseResolver;
        }

        /// <summary>
        /// Each tab goes back to its own starting filters; the tabs themselves are kept.
        /// </summary>
        public void ResetFilters()
        {
            // The null-conditional calls allow for a tab that was set to null through its public
            // setter; such a tab is skipped.
            General?.ResetFilters();
            Contract?.ResetFilters();
            TechnicalAndGoalKeeper?.ResetFilters();
            MentalAttributes?.ResetFilters();
            PhysicalAndHidden?.ResetFilters();
            PreferredMoves?.ResetFilters();
            PersonalityAttributes?.ResetFilters();
        }
    }
}
