/*
 * Groups the seven tabs of the player mass edit screen and runs them as one filter chain over a
 * sequence of players. Apply hands the sequence to each tab in a fixed order, feeding each tab's
 * result to the next, and ResetFilters resets the tabs in that same order.
 * UpdateDataFromGameContext passes the game context to the General and Contract tabs only. When
 * the view model is written to JSON, the selected tab index and three tab members are left out by
 * name.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ContractResolver;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
using Norvatec.Mvvm.ViewModels.MassEdit.Persons;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Players
{
    internal class PlayersMassEditViewModel : ViewModel, IItemFilterChain<Player>
    {
        /// <summary>
        /// UI state only: GetJsonContractResolver leaves it out of the JSON.
        /// </summary>
        private int selectedTabIndex;
        private GeneralViewModel general;
        private TechnicalAndGoalKeeperViewModel technicalAndGoalKeeper;
        private MentalAttributesViewModel mentalAttributes;
        private PhysicalAndHiddenViewModel physicalAndHidden;
        private PreferredMovesViewModel preferredMoves;
        private ContractViewModel contract;
        /// <summary>
        /// The personality tab is the generic one from the Persons namespace, closed over Player
        /// here.
        /// </summary>
        private PersonalityAttributesViewModel<Player> personalityAttributes;

        /// <summary>
        /// Every tab is made up front, so Apply and UpdateDataFromGameContext find them all.
        /// </summary>
        public PlayersMassEditViewModel()
        {
            General = new GeneralViewModel();
            TechnicalAndGoalKeeper = new TechnicalAndGoalKeeperViewModel();
            MentalAttributes = new MentalAttributesViewModel();
            PhysicalAndHidden = new PhysicalAndHiddenViewModel();
            PreferredMoves = new PreferredMovesViewModel();
            Contract = new ContractViewModel();
            PersonalityAttributes = new PersonalityAttributesViewModel<Player>();
        }

        public int SelectedTabIndex
        {
            get => selectedTabIndex;
            set => this.RaiseAndSetIfChanged(ref selectedTabIndex, value);
        }

        public GeneralViewModel General
        {
            get => general;
            set => this.RaiseAndSetIfChanged(ref general, value);
        }

        public TechnicalAndGoalKeeperViewModel TechnicalAndGoalKeeper
        {
            get => technicalAndGoalKeeper;
            set => this.RaiseAndSetIfChanged(ref technicalAndGoalKeeper, value);
        }

        public MentalAttributesViewModel MentalAttributes
        {
            get => mentalAttributes;
            set => this.RaiseAndSetIfChanged(ref mentalAttributes, value);
        }

        public PhysicalAndHiddenViewModel PhysicalAndHidden
        {
            get => physicalAndHidden;
            set => this.RaiseAndSetIfChanged(ref physicalAndHidden, value);
        }

        public PreferredMovesViewModel PreferredMoves
        {
            get => preferredMoves;
            set => this.RaiseAndSetIfChanged(ref preferredMoves, value);
        }

        public ContractViewModel Contract
        {
            get => contract;
            set => this.RaiseAndSetIfChanged(ref contract, value);
        }

        public PersonalityAttributesViewModel<Player> PersonalityAttributes
        {
            get => personalityAttributes;
            set => this.RaiseAndSetIfChanged(ref personalityAttributes, value);
        }

        public IEnumerable<Player> Apply(IEnumerable<Player> items)
        {
            // The order differs from the property order: Contract runs second and PreferredMoves
            // last. Each Apply call takes the result of the previous one, so moving a line changes
            // which tab sees the players first.
            items = items.Apply(General);
            items = items.Apply(Contract);
            items = items.Apply(TechnicalAndGoalKeeper);
            items = items.Apply(MentalAttributes);
            items = items.Apply(PhysicalAndHidden);
            items = items.Apply(PersonalityAttributes);
            items = items.Apply(PreferredMoves);
            return items;
        }

        /// <summary>
        /// Only General and Contract receive the context. A tab that needs data from the game would
        /// need its own call here as well.
        /// </summary>
        internal void UpdateDataFromGameContext(IGameEntity gameContext)
        {
            General.UpdateDataFromGameContext(gameContext);
            Contract.UpdateDataFromGameContext(gameContext);
        }

        protected override PropertyIgnoreSerializerContractResolver GetJsonContractResolver()
        {
            var resolver = base.GetJsonContractResolver();
            // nameof yields only the last member name, such as AvailableCountries, with no General
            // or Contract part. The resolver is therefore given four bare names.
            resolver.IgnorePropertyByName(
                nameof(SelectedTabIndex),
                nameof(General.AvailableCountries),
                nameof(Contract.AvailableContractTypes),
                nameof(Contract.ContractExpirationStatus));
            return resolver;
        }

        /// <summary>
        /// Each tab goes back to its own starting values; the tabs themselves are kept.
        /// </summary>
        public void ResetFilters()
        {
            // The null-conditional calls skip any tab that was set to null through its public
            // setter. The tabs are reset in the same order that Apply uses.
            General?.ResetFilters();
            Contract?.ResetFilters();
            TechnicalAndGoalKeeper?.ResetFilters();
            MentalAttributes?.ResetFilters();
            PhysicalAndHidden?.ResetFilters();
            PersonalityAttributes?.ResetFilters();
            PreferredMoves?.ResetFilters();
        }
    }
}
