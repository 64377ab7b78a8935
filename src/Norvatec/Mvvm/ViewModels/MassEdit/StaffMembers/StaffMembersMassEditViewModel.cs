/*
 * Gathers nine attribute groups for bulk editing of Staff records behind one view model and runs
 * them as a single chain. The constructor builds every group. Apply passes the incoming sequence
 * through each group's own Apply in a fixed order, General first and ChairmanAttributes last, so
 * each group receives what the one before it returned. UpdateDataFromGameContext refreshes only
 * General, and ResetFilters asks each group to restore its own defaults. The JSON contract
 * resolver leaves the tab selection and two General lists out of serialized state.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ContractResolver;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
using Norvatec.Mvvm.ViewModels.MassEdit.Persons;

namespace Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers
{
    internal class StaffMembersMassEditViewModel : ViewModel, IItemFilterChain<Staff>
    {
        /// <summary>
        /// Index of the tab shown in the view; GetJsonContractResolver keeps it out of JSON, so
        /// saved settings do not carry it.
        /// </summary>
        private int selectedTabIndex;

        /// <summary>
        /// One field per group; every setter below goes through RaiseAndSetIfChanged, so replacing
        /// a whole group takes the same change path as SelectedTabIndex.
        /// </summary>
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
        /// Every group is made up front, so Apply and UpdateDataFromGameContext find them all.
        /// </summary>
        public StaffMembersMassEditViewModel()
        {
            General = new GeneralViewModel();
            CoachingAttributes = new CoachingAttributesViewModel();
            MentalAttributes = new MentalAttributesViewModel();
            ScoutingAttributes = new ScoutingAttributesViewModel();
            TacticalAttributes = new TacticalAttributesViewModel();
            NonTacticalAttributes = new NonTacticalAttributesViewModel();
            PersonalityAttributes = new PersonalityAttributesViewModel<Staff>();
            RolesAttributes = new RolesAttributesViewModel();
            ChairmanAttributes = new ChairmanAttributesViewModel();
        }

        public int SelectedTabIndex
        {
            get => selectedTabIndex;
            set => RaiseAndSetIfChanged(ref selectedTabIndex, value);
        }

        /// <summary>
        /// The setters are public, so a caller may replace a group after construction; Apply and
        /// ResetFilters then use the new instance.
        /// </summary>
        public GeneralViewModel General
        {
            get => general;
            set => RaiseAndSetIfChanged(ref general, value);
        }

        public CoachingAttributesViewModel CoachingAttributes
        {
            get => coachingAttributes;
            set => RaiseAndSetIfChanged(ref coachingAttributes, value);
        }

        public MentalAttributesViewModel MentalAttributes
        {
            get => mentalAttributes;
            set => RaiseAndSetIfChanged(ref mentalAttributes, value);
        }

        public ScoutingAttributesViewModel ScoutingAttributes
        {
            get => scoutingAttributes;
            set => RaiseAndSetIfChanged(ref scoutingAttributes, value);
        }

        public TacticalAttributesViewModel TacticalAttributes
        {
            get => tacticalAttributes;
            set => RaiseAndSetIfChanged(ref tacticalAttributes, value);
        }

        public NonTacticalAttributesViewModel NonTacticalAttributes
        {
            get => nonTacticalAttributes;
            set => RaiseAndSetIfChanged(ref nonTacticalAttributes, value);
        }

        public PersonalityAttributesViewModel<Staff> PersonalityAttributes
        {
            get => personalityAttributes;
            set => RaiseAndSetIfChanged(ref personalityAttributes, value);
        }

        public RolesAttributesViewModel RolesAttributes
        {
            get => rolesAttributes;
            set => RaiseAndSetIfChanged(ref rolesAttributes, value);
        }

        public ChairmanAttributesViewModel ChairmanAttributes
        {
            get => chairmanAttributes;
            set => RaiseAndSetIfChanged(ref chairmanAttributes, value);
        }

        /// <summary>
        /// Each Apply call takes the sequence returned by the previous group, so whatever one group
        /// returns is what the next receives. Reordering these calls changes what later groups see,
        /// and the method's result is whatever ChairmanAttributes returns.
        /// </summary>
        public IEnumerable<Staff> Apply(IEnumerable<Staff> items)
        {
            items = items
                .Apply(General)
                .Apply(CoachingAttributes)
                .Apply(MentalAttributes)
                .Apply(ScoutingAttributes)
                .Apply(TacticalAttributes)
                .Apply(NonTacticalAttributes)
                .Apply(PersonalityAttributes)
                .Apply(RolesAttributes)
                .Apply(ChairmanAttributes);
            return items;
        }

        /// <summary>
        /// Actualiza los datos del ViewModel General a partir del contexto de juego
        /// </summary>
        /// <param name="gameContext">Contexto de juego</param>
        internal void UpdateDataFromGameContext(IGameEntity gameContext)
        {
            // The other eight groups keep their current values through this call.
            General.UpdateDataFromGameContext(gameContext);
        }

        protected override PropertyIgnoreSerializerContractResolver GetJsonContractResolver()
        {
            // Starts from the base resolver and only adds to it, so anything the base already
            // ignores stays ignored.
            var jsonContractResolver = base.GetJsonContractResolver();

            // nameof yields only the final identifier, so the resolver receives the bare names
            // AvailableCountries and AvailableLicenses, not a path through General.
            jsonContractResolver.IgnorePropertyByName
            (
                nameof(SelectedTabIndex),
                nameof(General.AvailableCountries),
                nameof(General.AvailableLicenses)
            );

            return jsonContractResolver;
        }

        /// <summary>
        /// Each group goes back to its own starting values; the groups themselves are kept.
        /// </summary>
        public void ResetFilters()
        {
            // Null-conditional calls pass over any group a caller has set to null through its
            // public setter instead of dereferencing it.
            General?.ResetFilters();
            CoachingAttributes?.ResetFilters();
            MentalAttributes?.ResetFilters();
            ScoutingAttributes?.ResetFilters();
            TacticalAttributes?.ResetFilters();
            NonTacticalAttributes?.ResetFilters();
            PersonalityAttributes?.ResetFilters();
            RolesAttributes?.ResetFilters();
            ChairmanAttributes?.ResetFilters();
        }
    }
}
