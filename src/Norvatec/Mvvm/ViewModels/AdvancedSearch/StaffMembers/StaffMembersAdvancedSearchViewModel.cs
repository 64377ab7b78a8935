/*
 * Gathers the nine filter groups of the staff advanced search into one filter over staff members.
 * It also keeps the index of the selected tab. Filter passes the sequence through every group in a
 * fixed order, each group taking the previous group's output. Game context only reaches the
 * General group. ResetFilters returns each existing group to its starting ranges without replacing
 * it. JSON settings leave out the tab index and four further names through the contract resolver.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ContractResolver;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Persons;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers
{
    internal class StaffMembersAdvancedSearchViewModel : ViewModel, IItemFilter<Staff>
    {
        /// <summary>
        /// Only view state: it plays no part in Filter and is left out of JSON by
        /// GetJsonContractResolver.
        /// </summary>
        private int selectedTabIndex;
        private GeneralViewModel general;
        private CoachingAttributesViewModel coachingAttributes;
        private MentalAttributesViewModel mentalAttributes;
        private ScoutingAttributesViewModel scoutingAttributes;
        private TacticalAttributesViewModel tacticalAttributes;
        private NonTacticalAttributesViewModel nonTacticalAttributes;
        private PersonalityAttributesViewModel<Staff> personalityAttributes;
        private RolesAttributesViewModel rolesAttributes;
        private ChairmanAttributesViewModel chairmanAttributes;

        /// <summary>
        /// Every group is made up front, so Filter and UpdateDataFromGameContext find them all.
        /// </summary>
        public StaffMembersAdvancedSearchViewModel()
        {
            this.General = new GeneralViewModel();
            this.CoachingAttributes = new CoachingAttributesViewModel();
            this.MentalAttributes = new MentalAttributesViewModel();
            this.ScoutingAttributes = new ScoutingAttributesViewModel();
            this.TacticalAttributes = new TacticalAttributesViewModel();
            this.NonTacticalAttributes = new NonTacticalAttributesViewModel();
            this.PersonalityAttributes = new PersonalityAttributesViewModel<Staff>();
            this.RolesAttributes = new RolesAttributesViewModel();
            this.ChairmanAttributes = new ChairmanAttributesViewModel();
        }

        /// <summary>
        /// Which tab of the search is showing. Changes go through RaiseAndSetIfChanged like the
        /// group properties.
        /// </summary>
        public int SelectedTabIndex
        {
            get => this.selectedTabIndex;
            set => this.RaiseAndSetIfChanged(ref this.selectedTabIndex, value);
        }

        public GeneralViewModel General
        {
            get => this.general;
            set => this.RaiseAndSetIfChanged(ref this.general, value);
        }

        public CoachingAttributesViewModel CoachingAttributes
        {
            get => this.coachingAttributes;
            set => this.RaiseAndSetIfChanged(ref this.coachingAttributes, value);
        }

        public MentalAttributesViewModel MentalAttributes
        {
            get => this.mentalAttributes;
            set => this.RaiseAndSetIfChanged(ref this.mentalAttributes, value);
        }

        public ScoutingAttributesViewModel ScoutingAttributes
        {
            get => this.scoutingAttributes;
            set => this.RaiseAndSetIfChanged(ref this.scoutingAttributes, value);
        }

        public TacticalAttributesViewModel TacticalAttributes
        {
            get => this.tacticalAttributes;
            set => this.RaiseAndSetIfChanged(ref this.tacticalAttributes, value);
        }

        public NonTacticalAttributesViewModel NonTacticalAttributes
        {
            get => this.nonTacticalAttributes;
            set => this.RaiseAndSetIfChanged(ref this.nonTacticalAttributes, value);
        }

        public PersonalityAttributesViewModel<Staff> PersonalityAttributes
        {
            get => this.personalityAttributes;
            set => this.RaiseAndSetIfChanged(ref this.personalityAttributes, value);
        }

        public RolesAttributesViewModel RolesAttributes
        {
            get => this.rolesAttributes;
            set => this.RaiseAndSetIfChanged(ref this.rolesAttributes, value);
        }

        public ChairmanAttributesViewModel ChairmanAttributes
        {
            get => this.chairmanAttributes;
            set => this.RaiseAndSetIfChanged(ref this.chairmanAttributes, value);
        }

        /// <summary>
        /// Every group is applied to the output of the one before it, so a staff member has to get
        /// through all nine groups in this order. A group swapped in through its setter is the one
        /// used here from then on.
        /// </summary>
        public IEnumerable<Staff> Filter(IEnumerable<Staff> items)
        {
            return items
                .ApplyFilters(this.General)
                .ApplyFilters(this.CoachingAttributes)
                .ApplyFilters(this.MentalAttributes)
                .ApplyFilters(this.ScoutingAttributes)
                .ApplyFilters(this.TacticalAttributes)
                .ApplyFilters(this.NonTacticalAttributes)
                .ApplyFilters(this.PersonalityAttributes)
                .ApplyFilters(this.RolesAttributes)
                .ApplyFilters(this.ChairmanAttributes);
        }

        /// <summary>
        /// Only General receives the game context; the other eight groups get nothing from it here.
        /// </summary>
        internal void UpdateDataFromGameContext(IGameEntity gameContext)
        {
            this.General.UpdateDataFromGameContext(gameContext);
        }

        /// <summary>
        /// Starts from the base resolver and adds names whose properties are to be skipped when the
        /// view model is written to or read from JSON.
        /// </summary>
        protected override PropertyIgnoreSerializerContractResolver GetJsonContractResolver()
        {
            var filter = base.GetJsonContractResolver();
            // Only SelectedTabIndex is tied to a property by nameof. The other four names are
            // plain strings, so the compiler will not catch it if a matching property is renamed.
            filter.IgnorePropertyByName(new[] { nameof(this.SelectedTabIndex), "AvailableCountries", "AvailableLicenses", "AvailableJobTypes", "ContractExpirationStatus" });
            return filter;
        }

        /// <summary>
        /// Each group goes back to its own starting filters; the groups themselves are kept.
        /// </summary>
        public void ResetFilters()
        {
            // The null-conditional calls skip any group that has been set to null instead of
            // throwing.
            this.General?.ResetFilters();
            this.CoachingAttributes?.ResetFilters();
            this.MentalAttributes?.ResetFilters();
            this.ScoutingAttributes?.ResetFilters();
            this.TacticalAttributes?.ResetFilters();
            this.NonTacticalAttributes?.ResetFilters();
            this.PersonalityAttributes?.ResetFilters();
            this.RolesAttributes?.ResetFilters();
            this.ChairmanAttributes?.ResetFilters();
        }
    }
}
