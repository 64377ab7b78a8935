/*
 * Holds the general mass-edit settings for staff members: one SetValue per numeric field, a
 * nationality, a coaching licence and a nested training-rating panel. UpdateDataFromGameContext
 * stores the game context, rebuilds the country list and tries to keep the current nationality
 * choice. Apply then pushes each setting onto the given staff in a fixed order and returns the
 * same sequence. The nationality change looks the nation up in the stored context, so
 * UpdateDataFromGameContext should have run with a non-null context before Apply.
 */
namespace Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers
{
    using System.Collections.Generic;
    using Norvatec.Framework.Extensions;
    using Norvatec.Framework.GameObjects;
    using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;
    using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
    using Norvatec.Mvvm.ViewModels.Nations;

    /// <summary>
    /// Acts as one link of an IItemFilterChain over Staff, where Apply edits the items rather than
    /// filtering them out.
    /// </summary>
    internal class GeneralViewModel : ViewModel, IItemFilterChain<Staff>
    {
        /// <summary>
        /// Stays null until UpdateDataFromGameContext receives a context, and is read again by the
        /// nation lookup in Apply.
        /// </summary>
        private IGameEntity gameContext;
        private IEnumerable<NationNameViewModel> availableCountries;
        private SetValue age;
        private SetValue intCaps;
        private SetValue intGoals;
        private SetValue homeReputation;
        private SetValue currentReputation;
        private SetValue worldReputation;
        private SetValue currentAbility;
        private SetValue potentialAbility;
        /// <summary>
        /// When true, the two ability settings are ignored and each staff member's CA is copied
        /// from their PA.
        /// </summary>
        private bool matchCaToPa;
        private NationNameViewModel nation;
        private TrainingRatingViewModel trainingRatingViewModel;
        private CoachingQualificationsType selectedLicense;
        private IEnumerable<CoachingQualificationsType> availableLicenses;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralViewModel"/> class.
        /// </summary>
        public GeneralViewModel()
        {
            // Created before ResetFilters runs, so the null-conditional reset at the end of
            // ResetFilters reaches this panel.
            this.TrainingRating = new TrainingRatingViewModel();
            this.ResetFilters();
        }

        public IEnumerable<NationNameViewModel> AvailableCountries
        {
            get => this.availableCountries;
            set => this.RaiseAndSetIfChanged(ref this.availableCountries, value);
        }

        public IEnumerable<CoachingQualificationsType> AvailableLicenses
        {
            get => this.availableLicenses;
            set => this.RaiseAndSetIfChanged(ref this.availableLicenses, value);
        }

        public CoachingQualificationsType SelectedLicense
        {
            get => this.selectedLicense;
            set => this.RaiseAndSetIfChanged(ref this.selectedLicense, value);
        }

        public SetValue Age
        {
            get => this.age;
            set => this.RaiseAndSetIfChanged(ref this.age, value);
        }

        public NationNameViewModel Nationality
        {
            get => this.nation;
            set => this.RaiseAndSetIfChanged(ref this.nation, value);
        }

        public SetValue IntCaps
        {
            get => this.intCaps;
            set => this.RaiseAndSetIfChanged(ref this.intCaps, value);
        }

        public SetValue IntGoals
        {
            get => this.intGoals;
            set => this.RaiseAndSetIfChanged(ref this.intGoals, value);
        }

        public SetValue HomeReputation
        {
            get => this.homeReputation;
            set => this.RaiseAndSetIfChanged(ref this.homeReputation, value);
        }

        public SetValue CurrentReputation
        {
            get => this.currentReputation;
            set => this.RaiseAndSetIfChanged(ref this.currentReputation, value);
        }

        public SetValue WorldReputation
        {
            get => this.worldReputation;
            set => this.RaiseAndSetIfChanged(ref this.worldReputation, value);
        }

        public SetValue CurrentAbility
        {
            get => this.currentAbility;
            set => this.RaiseAndSetIfChanged(ref this.currentAbility, value);
        }

        public SetValue PotentialAbility
        {
            get => this.potentialAbility;
            set => this.RaiseAndSetIfChanged(ref this.potentialAbility, value);
        }

        public bool MatchCaToPa
        {
            get => this.matchCaToPa;
            set => this.RaiseAndSetIfChanged(ref this.matchCaToPa, value);
        }

        public TrainingRatingViewModel TrainingRating
        {
            get => this.trainingRatingViewModel;
            set => this.RaiseAndSetIfChanged(ref this.trainingRatingViewModel, value);
        }

        public void UpdateDataFromGameContext(IGameEntity gameContext)
        {
            // The context is stored even when null, but the country list and selection are then
            // left as they were.
            this.gameContext = gameContext;

            if (this.gameContext != null)
            {
                this.AvailableCountries = NationListBuilder.GetNationsWithNone(this.gameContext);

                // Runs after the new list is assigned, so a kept selection is the matching
                // instance from the new list, not the old object.
                this.TryToKeepNationalitySelection();
            }
        }

        public IEnumerable<Staff> Apply(IEnumerable<Staff> items)
        {
            // Each call passes the setting with a getter and setter for one field; how the
            // setting's mode and range decide the new value is handled inside ChangeValue.
            items.ChangeValue(this.Age, staff => staff.Age, (staff, value) => staff.Age = value);
            items.ChangeValue(this.IntCaps, staff => staff.IntCaps, (staff, value) => staff.IntCaps = value);
            items.ChangeValue(this.IntGoals, staff => staff.IntGoals, (staff, value) => staff.IntGoals = value);
            items.ChangeValue(this.CurrentReputation, staff => staff.CurrentReputation, (staff, value) => staff.CurrentReputation = value);
            items.ChangeValue(this.WorldReputation, staff => staff.WorldReputation, (staff, value) => staff.WorldReputation = value);
            items.ChangeValue(this.HomeReputation, staff => staff.HomeReputation, (staff, value) => staff.HomeReputation = value);

            // The match option takes priority: CA becomes PA for every item, PA itself is left
            // unchanged, and the CurrentAbility and PotentialAbility settings go unused.
            if (this.MatchCaToPa)
            {
                items.SetValue(_ => _.CA = _.PA);
            }
            else
            {
                items.ChangeValue(this.CurrentAbility, staff => staff.CA, (staff, value) => staff.CA = value);
                items.ChangeValue(this.PotentialAbility, staff => staff.PA, (staff, value) => staff.PA = value);
            }

            // Only a selection whose GetId is above zero is applied; null or an id of zero or
            // below leaves each staff member's nation unchanged.
            if (this.Nationality != null && this.Nationality.GetId() > 0)
            {
                // The nation is resolved from the game context by the selected name and id; if the
                // lookup fails, no staff member's nation changes.
                if (LookupClosures.TryGetNation(this.gameContext, this.Nationality.Name, this.Nationality.Id, out Nation nationToReplace))
                {
                    // The condition passed first means the assignment happens only when the lookup
                    // produced a non-null nation.
                    items.SetValue(nationToReplace != null, p => p.Nation = nationToReplace);
                }
            }

            // Unset means no licence change; any other choice is cast to
            // CoachingQualificationsEnum by its underlying value and written to every item.
            items.SetValue(this.SelectedLicense != CoachingQualificationsType.Unset, p => p.CoachingQualifications = (CoachingQualificationsEnum)this.SelectedLicense);

            // The training-rating panel is applied last, after all the general fields.
            items.Apply(this.TrainingRating);

            // The sequence passed in is returned as is, so the next link in the chain receives the
            // same items.
            return items;
        }

        /// <summary>
        /// Clears the nation and licence and sets every change to a new SetValue whose mode is
        /// Nothing, on the same scales as the players' panel, so the panel changes no staff member.
        /// The training panel inside it goes back to its own starting values.
        /// </summary>
        public void ResetFilters()
        {
            this.Nationality = null;
            this.Age = new SetValue { Minimum = 0, Maximum = 100 };
            this.IntCaps = new SetValue { Minimum = 0, Maximum = 250 };
            this.IntGoals = new SetValue { Minimum = 0, Maximum = 250 };
            this.HomeReputation = new SetValue { Minimum = 0, Maximum = 10000 };
            this.CurrentReputation = new SetValue { Minimum = 0, Maximum = 10000 };
            this.WorldReputation = new SetValue { Minimum = 0, Maximum = 10000 };
            this.CurrentAbility = new SetValue { Minimum = 0, Maximum = 200 };
            this.PotentialAbility = new SetValue { Minimum = 0, Maximum = 200 };
            this.MatchCaToPa = false;
            // The licence list is rebuilt on every reset from all enum values, sorted by value,
            // with Unset included so that "no change" can be chosen.
            this.AvailableLicenses = System.Enum.GetValues(typeof(CoachingQualificationsType)).Cast<CoachingQualificationsType>().OrderBy(p => p).ToList();
            this.SelectedLicense = CoachingQualificationsType.Unset;
            // Null-conditional because the panel can be replaced through the TrainingRating
            // setter, including with null.
            this.TrainingRating?.ResetFilters();
        }

        /// <summary>
        /// Re-selects the current nationality from the rebuilt list by name and id, and clears the
        /// choice when nothing matches or nothing was chosen.
        /// </summary>
        private void TryToKeepNationalitySelection()
        {
            var currentSelection = this.Nationality;
            if (currentSelection != null && LookupClosures.TryGetNationName(this.availableCountries, currentSelection.Name, currentSelection.Id, out NationNameViewModel nation))
            {
                this.Nationality = nation;
            }
            else
            {
                this.Nationality = null;
            }
        }
    }
}
