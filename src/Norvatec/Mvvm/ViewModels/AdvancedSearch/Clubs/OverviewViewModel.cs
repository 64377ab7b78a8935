/*
 * Holds the club criteria of an advanced search panel and applies them to a sequence of clubs.
 * Filter narrows the input step by step: name pattern, nationality, status, division, then eight
 * numeric ranges. UpdateDataFromGameContext stores the game context, reloads the nation list and
 * re-matches the previous nationality and division against the new data. The chosen division is
 * kept twice: DivisionName for display and selectedDivisionAddress for matching. The division
 * dialog's callback, the re-match and ResetFilters keep those two in step.
 */
using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Norvatec.Mvvm.ViewModels.Nations;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Clubs
{
    partial class OverviewViewModel : ViewModel, IItemFilter<Club>
    {
        private string name;
        private string status;
        private NationNameViewModel nationality;
        private string divisionName;
        private RangeValues ageAverage;
        private RangeValues reputation;
        private RangeValues corporateFacilities;
        private RangeValues trainingFacilities;
        private RangeValues youthFacilities;
        private RangeValues juniorCoaching;
        private RangeValues youthRecruitment;
        private RangeValues morale;
        /// <summary>
        /// Null until UpdateDataFromGameContext runs; ChangeDivision passes it to the search dialog
        /// and TryToKeepSelectedDivision reads its competitions.
        /// </summary>
        private IGameEntity gameContext;

        private IEnumerable<NationNameViewModel> availableCountries;
        /// <summary>
        /// The value the division step of Filter compares competition addresses with;
        /// Address.Undefined means no division is chosen. It has no property, so setting it raises
        /// no change notification.
        /// </summary>
        private Address selectedDivisionAddress; 
        private IEnumerable<ClubStatusType> availableStatusTypes;
        private ClubStatusType selectedStatusType;

        public OverviewViewModel()
        {
            // ResetFilters also creates ChangeDivisionCommand, so the command exists as soon as
            // the object is built.
            ResetFilters();
        }

        /// <summary>
        /// Assigned once in ResetFilters with ??=, so later resets keep the same command instance.
        /// </summary>
        public ICommand ChangeDivisionCommand { get; private set; }

        public IEnumerable<NationNameViewModel> AvailableCountries
        {
            get => availableCountries;
            set => RaiseAndSetIfChanged(ref availableCountries, value);
        }

        public IEnumerable<ClubStatusType> AvailableStatusTypes
        {
            get => availableStatusTypes;
            set => RaiseAndSetIfChanged(ref availableStatusTypes, value);
        }

        public ClubStatusType SelectedStatusType
        {
            get => selectedStatusType;
            set => RaiseAndSetIfChanged(ref selectedStatusType, value);
        }

        public string Name
        {
            get => name;
            set => RaiseAndSetIfChanged(ref name, value);
        }
          
        public NationNameViewModel Nationality
        {
            get => nationality;
            set => RaiseAndSetIfChanged(ref nationality, value);
        }

        public string Status
        {
            get => status;
            set => RaiseAndSetIfChanged(ref status, value);
        }
        
        public string DivisionName
        {
            get => divisionName;
            set => RaiseAndSetIfChanged(ref divisionName, value);
        }
        
        public RangeValues AgeAverage
        {
            get => ageAverage;
            set => RaiseAndSetIfChanged(ref ageAverage, value);
        }

        public RangeValues Reputation
        {
            get => reputation;
            set => RaiseAndSetIfChanged(ref reputation, value);
        }

        public RangeValues CorporateFacilities
        {
            get => corporateFacilities;
            set => RaiseAndSetIfChanged(ref corporateFacilities, value);
        }

        public RangeValues TrainingFacilities
        {
            get => trainingFacilities;
            set => RaiseAndSetIfChanged(ref trainingFacilities, value);
        }

        public RangeValues YouthFacilities
        {
            get => youthFacilities;
            set => RaiseAndSetIfChanged(ref youthFacilities, value);
        }

        public RangeValues JuniorCoaching
        {
            get => juniorCoaching;
            set => RaiseAndSetIfChanged(ref juniorCoaching, value);
        }

        public RangeValues YouthRecruitment
        {
            get => youthRecruitment;
            set => RaiseAndSetIfChanged(ref youthRecruitment, value);
        }

        public RangeValues Morale
        {
            get => morale;
            set => RaiseAndSetIfChanged(ref morale, value);
        }

        /// <summary>
        /// Each step takes the result of the one before it and can only narrow it, so the order of
        /// steps does not change which clubs remain.
        /// </summary>
        public IEnumerable<Club> Filter(IEnumerable<Club> items)
        {
            if (!string.IsNullOrWhiteSpace(Name))
            {
                // A blank or whitespace-only Name skips this step; otherwise a club is kept when
                // ContainsPattern finds the text in its SearchableNames.
                items = items.Where(p => StringExtensions2.ContainsPattern(p.SearchableNames, name));
            }

            items = FilterByNationality(items);
            items = FilterByStatus(items);

            // The flag tells the Filter extension whether a division has been chosen.
            var hasSelectedDivision = selectedDivisionAddress != Address.Undefined;
            items = items.Filter(hasSelectedDivision, club =>
            {
                var teams = club.Teams;
                // A club with null Teams gets an empty competition list, so it fails this test.
                // Example: a club whose teams play in leagues A and B is kept when
                // selectedDivisionAddress equals A's or B's address.
                var competitions = teams?.SelectMany(x => x.Competitions) ?? Enumerable.Empty<League>();

                return competitions.Any(competition => competition.Address == selectedDivisionAddress);
            });

            items = items.FilterRange(AgeAverage, p => p.AgeAverage);
            items = items.FilterRange(Reputation, p => p.Reputation);
            // A club without Finances is compared as having corporate facilities of 0.
            items = items.FilterRange(CorporateFacilities, p => p.Finances?.CorporateFacilities ?? 0);
            items = items.FilterRange(TrainingFacilities, p => p.TrainingFacilities);
            items = items.FilterRange(YouthFacilities, p => p.YouthFacilities);
            items = items.FilterRange(JuniorCoaching, p => p.JuniorCoaching);
            items = items.FilterRange(YouthRecruitment, p => p.YouthRecruitment);
            items = items.FilterRange(Morale, p => p.Morale);

            return items;
        }

        /// <summary>
        /// The context is stored before the null check, so a null call clears it but leaves the
        /// country list and current selections untouched.
        /// </summary>
        public void UpdateDataFromGameContext(IGameEntity gameContext)
        {
            this.gameContext = gameContext;

            if (this.gameContext == null) return;

            // The new list holds new items, so the previous Nationality object is no longer one of
            // them; TryToKeepPreviousSelection re-matches it next.
            AvailableCountries = NationListBuilder.GetNationsWithNone(this.gameContext);

            TryToKeepPreviousSelection();
        }

        /// <summary>
        /// Maps the panel's ClubStatusType to the club's ClubStatus. Unset, and any value with no
        /// case here, returns the items unchanged.
        /// </summary>
        private IEnumerable<Club> FilterByStatus(IEnumerable<Club> items)
        {
            switch (SelectedStatusType)
            {
                case ClubStatusType.Professional:
                    return items.Where(club => club.Status == ClubStatus.Professional);
                case ClubStatusType.SemiProfessional:
                    return items.Where(club => club.Status == ClubStatus.SemiProfessional);
                case ClubStatusType.Amateur:
                    return items.Where(club => club.Status == ClubStatus.Amateur);
            }

            return items;
        }

        private IEnumerable<Club> FilterByNationality(IEnumerable<Club> items)
        {
            // Filters only when a nationality is selected and it carries a Nation; clubs whose
            // Nation is null are then excluded.
            if (Nationality?.Nation is Nation nation && nation != null)
            {
                var nationId = Nationality.Nation.ID;
                items = items.Where(pl => pl.Nation != null && pl.Nation.ID == nationId);
            }

            return items;
        }

        /// <summary>
        /// Opens a competition search with an empty entry offered. The choice arrives later through
        /// ChangeDivision_Completed, not as a return value.
        /// </summary>
        private void ChangeDivision()
        {
            var viewModel = new SearchItemsViewModel(gameContext, SearchItemType.Competition)
            {
                Title = LanguageText.GetText("/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name"),
                Description = LanguageText.GetText("/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name"),
                IncludeAnEmptyResult = true
            };

            CacheHolder.Cache.ShowSearchItemsDialog(viewModel, ChangeDivision_Completed, CacheHolder.Cache.AdvancedSearchDialogId);
        }

        private void ChangeDivision_Completed(SearchItemResultViewModel item)
        {
            // A null result leaves the current division as it was.
            if (item is null)
            {
                return;
            }

            // A League result sets both the matching address and the shown name; any other result
            // clears both.
            if (item.Object is League league)
            {
                selectedDivisionAddress = league.Address;
                DivisionName = league.Name;
            }
            else
            {
                selectedDivisionAddress = Address.Undefined;
                DivisionName = String.Empty;
            }
        }

        /// <summary>
        /// The two re-matches are independent; each reads only its own selection.
        /// </summary>
        private void TryToKeepPreviousSelection()
        {
            TryToKeepNationalitySelection();
            TryToKeepSelectedDivision();
        }

        private void TryToKeepSelectedDivision()
        {
            // Matching is by exact, case-sensitive name, and the first competition with that name
            // wins. If none matches, the address becomes Undefined while DivisionName keeps its
            // text.
            if (!string.IsNullOrEmpty(DivisionName))
            {
                League divisionTeam = gameContext.Competitions.FirstOrDefault(x => x.Name.Equals(DivisionName));
                selectedDivisionAddress = divisionTeam is null ? Address.Undefined : divisionTeam.Address;
            }
        }

        private void TryToKeepNationalitySelection()
        {
            var previousSelectedNationality = Nationality;
            // Looks up the previous name and Id in the freshly set list; a hit selects that list's
            // own instance, and a miss or no previous selection clears Nationality.
            if (previousSelectedNationality is null || !LookupClosures.TryGetNationName(availableCountries, previousSelectedNationality.Name, previousSelectedNationality.Id, out var newNationality))
            {
                Nationality = null;
                return;
            }

            Nationality = newNationality;
        }

        /// <summary>
        /// Clears the name, nationality, status and division, and sets each range to the whole
        /// scale of its value, so the panel keeps every club until a filter is narrowed.
        /// </summary>
        public void ResetFilters()
        {
            // The second argument is passed to RelayCommand as it stands.
            ChangeDivisionCommand ??= new RelayCommand(ChangeDivision, true);
            Name = string.Empty;
            Nationality = null;
            Status = string.Empty;
            // Lists every ClubStatusType member, Unset included, in ascending order of underlying
            // value.
            AvailableStatusTypes = Enum.GetValues(typeof(ClubStatusType)).Cast<ClubStatusType>().OrderBy(p => p).ToList();
            SelectedStatusType = ClubStatusType.Unset;
            // Setting the field raises no notification; the DivisionName assignment on the next
            // line updates what the panel shows.
            selectedDivisionAddress = Address.Undefined;
            DivisionName = string.Empty;
            // Each default range covers the full scale of its value, for example 0 to 20 for the
            // facility and coaching values.
            AgeAverage = new RangeValues { Lower = 0, Higher = 100 };
            Reputation = new RangeValues { Lower = 0, Higher = 10000 };
            CorporateFacilities = new RangeValues { Lower = 0, Higher = 20 };
            TrainingFacilities = new RangeValues { Lower = 0, Higher = 20 };
            YouthFacilities = new RangeValues { Lower = 0, Higher = 20 };
            JuniorCoaching = new RangeValues { Lower = 0, Higher = 20 };
            YouthRecruitment = new RangeValues { Lower = 0, Higher = 20 };
            // Morale is a whole byte, so its range spans 0 to 255.
            Morale = new RangeValues { Lower = 0, Higher = 255 };
        }
    }
}
