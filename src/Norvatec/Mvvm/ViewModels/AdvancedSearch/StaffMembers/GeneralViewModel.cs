/*
 * Holds the general filter settings of a staff search and applies them to a list of staff.
 * UpdateDataFromGameContext loads the nation list and contract data from the game, then matches
 * the earlier nationality and division against the new data. Filter narrows the list by name,
 * nationality, division, flags, numeric ranges and coaching licence, then passes it through the
 * contract and training-rating panels. ChangeDivisionCommand opens a competition search dialog,
 * and its result sets both the shown division name and the stored address that Filter compares
 * against. ResetFilters, which the constructor calls, puts every setting back to its starting
 * state.
 */
using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using Norvatec.Mvvm.ViewModels.Nations;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers
{
    internal partial class GeneralViewModel : ViewModel, IItemFilter<Staff>
    {
        /// <summary>
        /// Kept so the division dialog and the division re-matching can use the same game data
        /// later; it stays null until UpdateDataFromGameContext is called.
        /// </summary>
        private IGameEntity gameContext;
        private IEnumerable<NationNameViewModel> availableCountries;
        private string name;
        private string divisionName;
        private bool? hasEUNationality;
        private bool? isRegen;
        private bool? isFemale;
        private bool positionFilterIsAtLeast;
        private RangeValues age;
        private RangeValues intCaps;
        private RangeValues intGoals;
        private RangeValues homeReputation;
        private RangeValues currentReputation;
        private RangeValues worldReputation;
        private RangeValues currentAbility;
        private RangeValues potentialAbility;
        private RangeValues abilityDifference;
        private NationNameViewModel nation;
        /// <summary>
        /// Address that Filter matches against a team's competitions; Address.Undefined switches
        /// the division filter off. DivisionName is only the shown text, and
        /// TryToKeepSelectedDivision rebuilds this address from that name.
        /// </summary>
        private Address selectedDivisionAddress;
        private ContractViewModel contractViewModel;
        private TrainingRatingViewModel trainingRatingViewModel;
        private CoachingQualificationsType selectedLicense;
        private IEnumerable<CoachingQualificationsType> availableLicenses;

        /// <summary>
        /// The two sub-panels are created before ResetFilters runs, so its null-conditional calls
        /// reset them as well and the command gets created.
        /// </summary>
        public GeneralViewModel()
        {
            Contract = new ContractViewModel();
            TrainingRating = new TrainingRatingViewModel();
            ResetFilters();
        }

        /// <summary>
        /// ResetFilters assigns this only while it is still null.
        /// </summary>
        public ICommand ChangeDivisionCommand { get; set; }

        public IEnumerable<NationNameViewModel> AvailableCountries
        {
            get { return availableCountries; }
            set { RaiseAndSetIfChanged(ref availableCountries, value); }
        }

        public IEnumerable<CoachingQualificationsType> AvailableLicenses
        {
            get { return availableLicenses; }
            set { RaiseAndSetIfChanged(ref availableLicenses, value); }
        }

        public CoachingQualificationsType SelectedLicense
        {
            get { return selectedLicense; }
            set { RaiseAndSetIfChanged(ref selectedLicense, value); }
        }

        public ContractViewModel Contract
        {
            get { return contractViewModel; }
            set { RaiseAndSetIfChanged(ref contractViewModel, value); }
        }

        public TrainingRatingViewModel TrainingRating
        {
            get { return trainingRatingViewModel; }
            set { RaiseAndSetIfChanged(ref trainingRatingViewModel, value); }
        }

        public string Name
        {
            get { return name; }
            set { RaiseAndSetIfChanged(ref name, value); }
        }
        public bool? HasEUNationality
        {
            get { return hasEUNationality; }
            set { RaiseAndSetIfChanged(ref hasEUNationality, value); }
        }
        public bool? IsRegen
        {
            get { return isRegen; }
            set { RaiseAndSetIfChanged(ref isRegen, value); }
        }

        public bool? IsFemale
        {
            get { return isFemale; }
            set { RaiseAndSetIfChanged(ref isFemale, value); }
        }

        public RangeValues Age
        {
            get { return age; }
            set { RaiseAndSetIfChanged(ref age, value); }
        }
        public NationNameViewModel Nationality
        {
            get { return nation; }
            set { RaiseAndSetIfChanged(ref nation, value); }
        }

        public RangeValues IntCaps
        {
            get { return intCaps; }
            set { RaiseAndSetIfChanged(ref intCaps, value); }
        }
        public RangeValues IntGoals
        {
            get { return intGoals; }
            set { RaiseAndSetIfChanged(ref intGoals, value); }
        }

        public string DivisionName
        {
            get { return divisionName; }
            set { RaiseAndSetIfChanged(ref divisionName, value); }
        }
        public RangeValues HomeReputation
        {
            get { return homeReputation; }
            set { RaiseAndSetIfChanged(ref homeReputation, value); }
        }
        public RangeValues CurrentReputation
        {
            get { return currentReputation; }
            set { RaiseAndSetIfChanged(ref currentReputation, value); }
        }
        public RangeValues WorldReputation
        {
            get { return worldReputation; }
            set { RaiseAndSetIfChanged(ref worldReputation, value); }
        }

        public RangeValues CurrentAbility
        {
            get { return currentAbility; }
            set { RaiseAndSetIfChanged(ref currentAbility, value); }
        }
        public RangeValues PotentialAbility
        {
            get { return potentialAbility; }
            set { RaiseAndSetIfChanged(ref potentialAbility, value); }
        }
        public RangeValues AbilityDifference
        {
            get { return abilityDifference; }
            set { RaiseAndSetIfChanged(ref abilityDifference, value); }
        }

        /// <summary>
        /// When the context is null it is still stored, but the lists and selections are left as
        /// they were. AvailableCountries must be filled before TryToKeepPreviousSelection, because
        /// the nationality lookup searches that list.
        /// </summary>
        public void UpdateDataFromGameContext(IGameEntity gameContext)
        {
            this.gameContext = gameContext;
            if (this.gameContext != null)
            {
                AvailableCountries = NationListBuilder.GetNationsWithNone(this.gameContext);
                Contract.UpdateDataFromGameContext(gameContext);
                TryToKeepPreviousSelection();
            }
        }

        /// <summary>
        /// Each step wraps the previous sequence, so every filter narrows the result of the one
        /// before. The name step reads the backing field and is skipped when the text is empty or
        /// only whitespace.
        /// </summary>
        public IEnumerable<Staff> Filter(IEnumerable<Staff> items)
        {
            if (!string.IsNullOrWhiteSpace(Name))
            {
                items = items.Where(p => StringExtensions2.ContainsPattern(p.SearchableNames, name));
            }
            items = FilterByNationality(items);
            // With a division chosen, staff without a team are dropped, and a team passes if any
            // of its competitions has the chosen address. AbilityDifference is computed per
            // person; for example, PA 150 and CA 120 give 30. The licence is compared as an
            // integer against the selected value, and Unset turns that step off.
            items = items
                .Filter(selectedDivisionAddress != Address.Undefined, pl => pl.Team != null && pl.Team.Competitions.Exists(lg => lg.Address == selectedDivisionAddress))
                .Filter(IsRegen, p => p.IsRegen == IsRegen)
                .Filter(IsFemale, p => (p.Sex == PersonSex.Female) == IsFemale)
                .FilterRange(Age, p => p.Age)
                .FilterRange(IntCaps, p => p.IntCaps)
                .FilterRange(IntGoals, p => p.IntGoals)
                .FilterRange(HomeReputation, p => p.HomeReputation)
                .FilterRange(CurrentReputation, p => p.CurrentReputation)
                .FilterRange(WorldReputation, p => p.WorldReputation)
                .FilterRange(CurrentAbility, p => p.CA)
                .FilterRange(PotentialAbility, p => p.PA)
                .FilterRange(AbilityDifference, p => p.PA - p.CA)
                .Filter(selectedLicense != CoachingQualificationsType.Unset, pl => (int)pl.CoachingQualifications == (int)selectedLicense)
                .ApplyFilters(Contract).ApplyFilters(TrainingRating);
            return items;
        }

        /// <summary>
        /// The dialog allows an empty result, so the user can clear the division from the same
        /// dialog. The title and the description use the same text key.
        /// </summary>
        private void ChangeDivision()
        {
            var model = new SearchItemsViewModel(gameContext, SearchItemType.Competition)
            {
                Title = LanguageText.GetText("/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name"),
                Description = LanguageText.GetText("/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name"),
                IncludeAnEmptyResult = true
            };
            CacheHolder.Cache.ShowSearchItemsDialog(model, ChangeDivision_Completed, CacheHolder.Cache.AdvancedSearchDialogId);
        }

        /// <summary>
        /// A null item leaves the current division untouched. A result holding a League sets both
        /// the name and the address. Any other result, such as the empty one, clears both.
        /// </summary>
        private void ChangeDivision_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
                return;
            // Only a League object counts as a division here.
            var league = item.Object as League;
            if (league != null)
            {
                DivisionName = league.Name;
                selectedDivisionAddress = league.Address;
                return;
            }
            selectedDivisionAddress = Address.Undefined;
            DivisionName = string.Empty;
        }

        /// <summary>
        /// Both selections are checked against the newly loaded game data.
        /// </summary>
        private void TryToKeepPreviousSelection()
        {
            TryToKeepNationalitySelection();
            TryToKeepSelectedDivision();
        }

        /// <summary>
        /// Only runs when a division name is set. The name must match exactly, and the first match
        /// wins if several divisions share a name. If no division matches, the address becomes
        /// Address.Undefined, which switches the division filter off.
        /// </summary>
        private void TryToKeepSelectedDivision()
        {
            if (!string.IsNullOrEmpty(DivisionName))
            {
                // check for entry existing
                var item = ((IEnumerable<League>)gameContext.Divisions).FirstOrDefault(x => x.Name.Equals(DivisionName));
                // restore selection
                selectedDivisionAddress = item != null ? item.Address : Address.Undefined;
            }
        }

        /// <summary>
        /// The old selection is swapped for the matching entry in the new list, found by name and
        /// id, so the selection points to an item the list really holds. When no entry matches, the
        /// selection is cleared.
        /// </summary>
        private void TryToKeepNationalitySelection()
        {
            if (Nationality != null)
            {
                NationNameViewModel nation;
                // check for entry existing
                if (availableCountries.TryGetNationName(Nationality.Name, Nationality.Id, out nation))
                    Nationality = nation;
                else // revert selection
                    Nationality = null;
            }
        }

        /// <summary>
        /// Clears every choice and sets each range to the whole scale of its value, so the panel
        /// keeps every staff member until a filter is narrowed. The contract and training panels
        /// inside it go back to their own starting filters.
        /// </summary>
        public void ResetFilters()
        {
            // The ??= makes the command once, so repeated resets keep handing the same command to
            // any bindings.
            ChangeDivisionCommand ??= new RelayCommand(ChangeDivision, true);
            Name = string.Empty;
            Nationality = null;
            HasEUNationality = null;
            IsRegen = null;
            IsFemale = null;
            selectedDivisionAddress = Address.Undefined;
            DivisionName = string.Empty;
            // These are the full ranges: age 0 to 100, caps and goals 0 to 250, reputations 0 to
            // 10000, abilities 0 to 200.
            Age = new RangeValues { Lower = 0, Higher = 100 };
            IntCaps = new RangeValues { Lower = 0, Higher = 250 };
            IntGoals = new RangeValues { Lower = 0, Higher = 250 };
            HomeReputation = new RangeValues { Lower = 0, Higher = 10000 };
            CurrentReputation = new RangeValues { Lower = 0, Higher = 10000 };
            WorldReputation = new RangeValues { Lower = 0, Higher = 10000 };
            CurrentAbility = new RangeValues { Lower = 0, Higher = 200 };
            PotentialAbility = new RangeValues { Lower = 0, Higher = 200 };
            // Current ability can be above potential, so the difference runs below zero too.
            AbilityDifference = new RangeValues { Lower = -200, Higher = 200 };
            // The licence list is rebuilt on each reset from every value of the enum, sorted by
            // enum value, and Unset is selected so that no licence filter applies.
            AvailableLicenses = Enum.GetValues(typeof(CoachingQualificationsType)).Cast<CoachingQualificationsType>().OrderBy(p => p).ToList();
            SelectedLicense = CoachingQualificationsType.Unset;
            Contract?.ResetFilters();
            TrainingRating?.ResetFilters();
        }

        /// <summary>
        /// Only a nationality with a positive id filters; it keeps the staff whose nation has that
        /// id and drops those without a nation.
        /// </summary>
        private IEnumerable<Staff> FilterByNationality(IEnumerable<Staff> items)
        {
            // A null nationality, or one whose id is zero or below, leaves the list as it is.
            if (Nationality != null && Nationality.GetId() > 0)
            {
                var nationId = Nationality.GetId();
                items = items.Where(staff => staff.Nation != null && staff.Nation.ID == nationId);
            }

            return items;
        }
    }
}
