/*
 * Holds the general player settings of the advanced search and applies them to a player sequence
 * through Filter. Each setting is a bound property stored through RaiseAndSetIfChanged. Team,
 * division and training club are picked in search dialogs, and each dialog's callback stores two
 * things: the game object the filter uses and the name the user sees. Filter runs the conditions
 * one after another, each on the output of the step before, and the Where-based steps read the
 * settings only when the result is enumerated. UpdateDataFromGameContext loads a new game,
 * rebuilds the nation list and then looks the old choices up again. ResetFilters returns every
 * setting to its neutral value.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Framework.Scouting;
using Norvatec.Mvvm.Enums;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using Norvatec.Mvvm.ViewModels.Nations;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Players
{
    internal partial class GeneralViewModel : ViewModel, IItemFilter<Player>
    {
        /// <summary>
        /// HasEUNationalityCondition looks for this Agreement ID among the agreements of every
        /// nationality a player holds.
        /// </summary>
        private const int EUNationalityAgreementId = 1;

        /// <summary>
        /// The search dialogs search this game and the TryToKeep lookups resolve against it. It is
        /// set only by UpdateDataFromGameContext and stays null until that method is first called.
        /// </summary>
        private IGameEntity gameContext;
        /// <summary>
        /// Rebuilt from the game on every context change. The nation lookups in
        /// TryToKeepNationalitySelection and TryToKeepTrainedAtNationSelection search this list.
        /// </summary>
        private IEnumerable<NationNameViewModel> availableCountries;
        private string name;
        private string teamName;
        private string divisionName;
        private string trainedAtClubName;
        private bool includeOtherNationalities;
        /// <summary>
        /// The three nullable flags are null after ResetFilters. HasEUNationality passes its value
        /// to HasEUNationalityCondition, and IsRegen and IsWonderKid are compared with the player's
        /// own flags.
        /// </summary>
        private bool? hasEUNationality;
        private bool? isRegen;
        private bool? isWonderKid;
        /// <summary>
        /// Switches FilterPlayerPosition between a minimum test (&gt;=) and an exact test (==).
        /// </summary>
        private bool positionFilterIsAtLeast;

        /// <summary>
        /// Each range has a Lower and a Higher bound. ResetFilters sets the starting bounds, and
        /// Filter hands each range to FilterRange together with the player value it limits.
        /// </summary>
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
        /// There is one field for each of the fifteen positions. A value of 0 turns that position's
        /// test off, and any other value is compared with the matching field of Player.Positions.
        /// </summary>
        private int gkPositionValue;
        private int swPositionValue;
        private int dcPositionValue;
        private int dlPositionValue;
        private int drPositionValue;
        private int wblPositionValue;
        private int wbrPositionValue;
        private int dmcPositionValue;
        private int mrPositionValue;
        private int mlPositionValue;
        private int mcPositionValue;
        private int amrPositionValue;
        private int amlPositionValue;
        private int amcPositionValue;
        private int stPositionValue;

        /// <summary>
        /// These two ranges are used only while the matching Selected…PositionRating is not None.
        /// </summary>
        private RangeValues currentPositionalRating;
        private RangeValues potentialPositionalRating;
        private IEnumerable<SelectablePlayerPositionsEnum> availableRatings;
        private SelectablePlayerPositionsEnum selectedCurrentPositionRating;
        private SelectablePlayerPositionsEnum selectedPotentialPositionRating;

        /// <summary>
        /// The objects the filters actually use. The names in DivisionName, TeamName and
        /// TrainedAtClubName are what the user sees and the key used to find the object again after
        /// a game change. The _Completed callbacks, the TryToKeep methods and ResetFilters always
        /// set each object and its name together.
        /// </summary>
        private Address selectedDivisionAddress;
        private Team selectedTeam;
        private Club selectedTrainedAtClub;
        private NationNameViewModel selectedTrainedAtNation;


        /// <summary>
        /// Creates the three dialog commands and then puts every filter into its neutral state.
        /// </summary>
        public GeneralViewModel()
        {
            ChangeDivisionCommand = new RelayCommand(ChangeDivision, true);

            SelectTeamCommand = new RelayCommand(ChangeTeam, true);
            SelectTrainedAtClubCommand = new RelayCommand(ChangeTrainedAtClub, true);

            ResetFilters();
        }

        /// <summary>
        /// Each command opens a search dialog on the current game, and the dialog's _Completed
        /// callback writes the result back.
        /// </summary>
        public ICommand ChangeDivisionCommand { get; set; }

        public ICommand SelectTeamCommand { get; set; }

        public ICommand SelectTrainedAtClubCommand { get; set; }

        /// <summary>
        /// A list of nations that includes a none entry, built by NationListBuilder. Nationality
        /// and SelectedTrainedAtNation are expected to be items of this list.
        /// </summary>
        public IEnumerable<NationNameViewModel> AvailableCountries
        {
            get
            {
                return availableCountries;
            }
            set
            {
                RaiseAndSetIfChanged(ref availableCountries, value);
            }
        }
        /// <summary>
        /// Matched against each player's SearchableNames with ContainsPattern. A null, empty or
        /// whitespace-only value applies no name test.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                RaiseAndSetIfChanged(ref name, value);
            }
        }

        /// <summary>
        /// When false, only the player's primary Nation is compared. When true, any entry in
        /// NationalitiesList counts; see FilterByNationality.
        /// </summary>
        public bool IncludeOtherNationalities
        {
            get
            {
                return includeOtherNationalities;
            }
            set
            {
                RaiseAndSetIfChanged(ref includeOtherNationalities, value);
            }
        }

        /// <summary>
        /// When true, a player must hold at least one nationality with the EU agreement. When
        /// false, none of the player's nationalities may have it.
        /// </summary>
        public bool? HasEUNationality
        {
            get
            {
                return hasEUNationality;
            }
            set
            {
                RaiseAndSetIfChanged(ref hasEUNationality, value);
            }
        }

        public bool? IsRegen
        {
            get
            {
                return isRegen;
            }
            set
            {
                RaiseAndSetIfChanged(ref isRegen, value);
            }
        }

        public bool? IsWonderKid
        {
            get
            {
                return isWonderKid;
            }
            set
            {
                RaiseAndSetIfChanged(ref isWonderKid, value);
            }
        }

        public RangeValues Age
        {
            get
            {
                return age;
            }
            set
            {
                RaiseAndSetIfChanged(ref age, value);
            }
        }


        /// <summary>
        /// Backed by the field nation. Null, or an item whose GetId() is 0 or less, applies no
        /// nationality test.
        /// </summary>
        public NationNameViewModel Nationality
        {
            get
            {
                return nation;
            }
            set
            {
                RaiseAndSetIfChanged(ref nation, value);
            }
        }

        public RangeValues IntCaps
        {
            get
            {
                return intCaps;
            }
            set
            {
                RaiseAndSetIfChanged(ref intCaps, value);
            }
        }

        public RangeValues IntGoals
        {
            get
            {
                return intGoals;
            }
            set
            {
                RaiseAndSetIfChanged(ref intGoals, value);
            }
        }

        /// <summary>
        /// Display text for the chosen division. After a game change, TryToKeepSelectedDivision
        /// uses it to find the competition again.
        /// </summary>
        public string DivisionName
        {
            get
            {
                return divisionName;
            }
            set
            {
                RaiseAndSetIfChanged(ref divisionName, value);
            }
        }

        public RangeValues HomeReputation
        {
            get
            {
                return homeReputation;
            }
            set
            {
                RaiseAndSetIfChanged(ref homeReputation, value);
            }
        }

        public RangeValues CurrentReputation
        {
            get
            {
                return currentReputation;
            }
            set
            {
                RaiseAndSetIfChanged(ref currentReputation, value);
            }
        }


        public RangeValues WorldReputation
        {
            get
            {
                return worldReputation;
            }
            set
            {
                RaiseAndSetIfChanged(ref worldReputation, value);
            }
        }

        public RangeValues CurrentAbility
        {
            get
            {
                return currentAbility;
            }
            set
            {
                RaiseAndSetIfChanged(ref currentAbility, value);
            }
        }

        public RangeValues PotentialAbility
        {
            get
            {
                return potentialAbility;
            }
            set
            {
                RaiseAndSetIfChanged(ref potentialAbility, value);
            }
        }

        /// <summary>
        /// Compared with PotentialAbility minus CurrentAbility, not with a value stored on the
        /// player.
        /// </summary>
        public RangeValues AbilityDifference
        {
            get
            {
                return abilityDifference;
            }
            set
            {
                RaiseAndSetIfChanged(ref abilityDifference, value);
            }
        }


        public bool PositionFilterIsAtLeast
        {
            get
            {
                return positionFilterIsAtLeast;
            }
            set
            {
                RaiseAndSetIfChanged(ref positionFilterIsAtLeast, value);
            }
        }

        /// <summary>
        /// This property and the fourteen that follow it each feed FilterPlayerPosition with the
        /// matching field of p.Positions, for example GK with Goalkeeper and ST with Striker.
        /// </summary>
        public int GKPositionValue
        {
            get
            {
                return gkPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref gkPositionValue, value);
            }
        }

        public int SWPositionValue
        {
            get
            {
                return swPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref swPositionValue, value);
            }
        }

        public int DCPositionValue
        {
            get
            {
                return dcPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref dcPositionValue, value);
            }
        }

        public int DLPositionValue
        {
            get
            {
                return dlPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref dlPositionValue, value);
            }
        }

        public int DRPositionValue
        {
            get
            {
                return drPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref drPositionValue, value);
            }
        }

        public int WBLPositionValue
        {
            get
            {
                return wblPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref wblPositionValue, value);
            }
        }

        public int WBRPositionValue
        {
            get
            {
                return wbrPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref wbrPositionValue, value);
            }
        }

        public int DMCPositionValue
        {
            get
            {
                return dmcPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref dmcPositionValue, value);
            }
        }

        public int MRPositionValue
        {
            get
            {
                return mrPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref mrPositionValue, value);
            }
        }

        public int MLPositionValue
        {
            get
            {
                return mlPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref mlPositionValue, value);
            }
        }

        public int MCPositionValue
        {
            get
            {
                return mcPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref mcPositionValue, value);
            }
        }

        public int AMRPositionValue
        {
            get
            {
                return amrPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref amrPositionValue, value);
            }
        }

        public int AMLPositionValue
        {
            get
            {
                return amlPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref amlPositionValue, value);
            }
        }

        public int AMCPositionValue
        {
            get
            {
                return amcPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref amcPositionValue, value);
            }
        }

        public int STPositionValue
        {
            get
            {
                return stPositionValue;
            }
            set
            {
                RaiseAndSetIfChanged(ref stPositionValue, value);
            }
        }


        /// <summary>
        /// Every value of SelectablePlayerPositionsEnum, sorted by numeric value, including None
        /// and BestPosition.
        /// </summary>
        public IEnumerable<SelectablePlayerPositionsEnum> AvailableRatings
        {
            get
            {
                return availableRatings;
            }
            set
            {
                RaiseAndSetIfChanged(ref availableRatings, value);
            }
        }

        public RangeValues CurrentPositionalRating
        {
            get
            {
                return currentPositionalRating;
            }
            set
            {
                RaiseAndSetIfChanged(ref currentPositionalRating, value);
            }
        }

        public RangeValues PotentialPositionalRating
        {
            get
            {
                return potentialPositionalRating;
            }
            set
            {
                RaiseAndSetIfChanged(ref potentialPositionalRating, value);
            }
        }

        /// <summary>
        /// None turns the current-rating test off, and BestPosition uses the player's own
        /// PlayerRating. Any other value is cast to EnumPlayerPositions by its number and rated
        /// through Scout.
        /// </summary>
        public SelectablePlayerPositionsEnum SelectedCurrentPositionRating
        {
            get
            {
                return selectedCurrentPositionRating;
            }
            set
            {
                RaiseAndSetIfChanged(ref selectedCurrentPositionRating, value);
            }
        }

        public SelectablePlayerPositionsEnum SelectedPotentialPositionRating
        {
            get
            {
                return selectedPotentialPositionRating;
            }
            set
            {
                RaiseAndSetIfChanged(ref selectedPotentialPositionRating, value);
            }
        }

        /// <summary>
        /// Compared through Player.HasRelationWithNation. A null value, or an item without a
        /// Nation, applies no test.
        /// </summary>
        public NationNameViewModel SelectedTrainedAtNation
        {
            get
            {
                return selectedTrainedAtNation;
            }
            set
            {
                RaiseAndSetIfChanged(ref selectedTrainedAtNation, value);
            }
        }

        /// <summary>
        /// Shown to the user and used by TryToKeepSelectedTeam to find the team again. The filter
        /// itself uses selectedTeam.
        /// </summary>
        public string TeamName
        {
            get
            {
                return teamName;
            }
            set
            {
                RaiseAndSetIfChanged(ref teamName, value);
            }
        }

        /// <summary>
        /// Shown to the user and used by TryToKeepTrainedAtClubSelection to find the club again.
        /// The filter itself uses selectedTrainedAtClub.
        /// </summary>
        public string TrainedAtClubName
        {
            get
            {
                return trainedAtClubName;
            }
            set
            {
                RaiseAndSetIfChanged(ref trainedAtClubName, value);
            }
        }

        /// <summary>
        /// Stores the new game and, when it is not null, rebuilds the nation list and moves the
        /// previous choices over to the new game.
        /// </summary>
        public void UpdateDataFromGameContext(IGameEntity gameContext)
        {
            this.gameContext = gameContext;
            // A null context is stored anyway, but the nation list and the current selections are
            // left as they were.
            if (this.gameContext != null)
            {
                AvailableCountries = NationListBuilder.GetNationsWithNone(this.gameContext);
                // Must come after the line above, because the nation lookups search the freshly
                // set availableCountries.
                TryToKeepPreviousSelection();
            }
        }

        /// <summary>
        /// Applies every setting in turn to items. A player stays only if every step keeps it. The
        /// Where-based steps are deferred, so they read the settings as they are when the returned
        /// sequence is enumerated, not as they are when Filter is called.
        /// </summary>
        public IEnumerable<Player> Filter(IEnumerable<Player> items)
        {
            if (!string.IsNullOrWhiteSpace(Name))
            {
                // The lambda reads the field name at enumeration time, so a later change to Name
                // changes the result of a sequence that has not been enumerated yet.
                items = items.Where(p => StringExtensions2.ContainsPattern(p.SearchableNames, name));
            }

            // Runs before the other tests. When a team is chosen, this step also drops duplicate
            // players, because it uses Intersect.
            items = FilterByTeam(items);

            items = FilterByNationality(items);

            // The division test is on while selectedDivisionAddress is not Undefined. It drops
            // players whose TeamAddress is 0 or less and builds a Team for each remaining player
            // to search that team's Competitions. The ability-difference step filters on
            // PotentialAbility minus CurrentAbility: for example, PA 150 and CA 120 give 30.
            items = items.Filter(selectedDivisionAddress != Address.Undefined,
                         pl => pl.TeamAddress > 0 && new Team(pl.TeamAddress, pl.Context).Competitions.Exists(lg => lg.Address == selectedDivisionAddress))
                        .Filter(HasEUNationality, p => HasEUNationalityCondition(p, HasEUNationality.GetValueOrDefault()))
                        .Filter(IsRegen, p => p.IsRegen == IsRegen)
                        .Filter(IsWonderKid, p => p.IsWonderKid == IsWonderKid)
                        .FilterRange(Age, p => p.Age, false)
                        .FilterRange(IntCaps, p => p.IntCaps, false)
                        .FilterRange(IntGoals, p => p.IntGoals, false)
                        .FilterRange(HomeReputation, p => p.HomeReputation, false)
                        .FilterRange(CurrentReputation, p => p.CurrentReputation, false)
                        .FilterRange(WorldReputation, p => p.WorldReputation, false)
                        .FilterRange(CurrentAbility, p => p.CurrentAbility, false)
                        .FilterRange(PotentialAbility, p => p.PotentialAbility, false)
                        .FilterRange(AbilityDifference, p => p.PotentialAbility - p.CurrentAbility, false);

            items = FilterByTrainingAtClub(items);

            items = FilterByTrainedAtNation(items);

            // Rating by a named position calls Scout for each player, so it runs late, after the
            // cheaper tests have shrunk the sequence.
            items = FilterPlayerPositionRating(items);

            // The fifteen position tests run last, and positions left at 0 keep every player.
            items = FilterPlayerPositions(items);

            return items;
        }

        /// <summary>
        /// Opens a team search on the current game. Its result arrives in ChangeTeam_Completed.
        /// </summary>
        private void ChangeTeam()
        {
            var itemsViewModel = new SearchItemsViewModel(this.gameContext, SearchItemType.Teams)
            {
                Title = LanguageText.GetText("/MainWindow/SearchMessages/Club/Title/@Name"),
                Description = LanguageText.GetText("/MainWindow/SearchMessages/Club/Message/@Name"),
                IncludeAnEmptyResult = true
            };

            CacheHolder.Cache.ShowSearchItemsDialog(itemsViewModel, ChangeTeam_Completed, CacheHolder.Cache.AdvancedSearchDialogId);
        }

        /// <summary>
        /// A null result leaves both selectedTeam and TeamName unchanged. A result whose Object is
        /// not a Team clears both, which is how the team filter gets removed.
        /// </summary>
        private void ChangeTeam_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
            {
                return;
            }

            // TeamName takes the team's ToString() text, and TryGetTeam later matches against that
            // text.
            var team = item.Object as Team;
            if (team != null)
            {
                selectedTeam = team;
                TeamName = team.ToString();
            }
            else
            {
                selectedTeam = null;
                TeamName = string.Empty;
            }
        }

        /// <summary>
        /// Opens a club search on the current game. Its result arrives in
        /// ChangeTrainedAtClub_Completed.
        /// </summary>
        private void ChangeTrainedAtClub()
        {
            var itemsViewModel = new SearchItemsViewModel(this.gameContext, SearchItemType.Clubs)
            {
                Title = LanguageText.GetTextOrFallback("/MainWindow/SearchScreen/SearchClubTitle/@Name", "Select a club"),
                Description = LanguageText.GetTextOrFallback("/MainWindow/SearchScreen/SearchClubMessage/@Name", "Type the name of the club to search"),
                IncludeAnEmptyResult = true
            };

            CacheHolder.Cache.ShowSearchItemsDialog(itemsViewModel, ChangeTrainedAtClub_Completed, CacheHolder.Cache.AdvancedSearchDialogId);
        }

        /// <summary>
        /// Same pattern as ChangeTeam_Completed: a null result leaves the selection alone, and a
        /// result without a Club clears it.
        /// </summary>
        private void ChangeTrainedAtClub_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
            {
                return;
            }

            var club = item.Object as Club;
            if (club != null)
            {
                selectedTrainedAtClub = club;
                TrainedAtClubName = club.Name;
            }
            else
            {
                selectedTrainedAtClub = null;
                TrainedAtClubName = string.Empty;
            }
        }

        /// <summary>
        /// Keeps only the players that also appear in the chosen team's Players.
        /// </summary>
        private IEnumerable<Player> FilterByTeam(IEnumerable<Player> items)
        {
            if (selectedTeam == null)
            {
                return items;
            }

            // Intersect keeps the order of items, returns each matching player once and compares
            // players by Player's equality.
            return items.Intersect(selectedTeam.Players);
        }

        /// <summary>
        /// The null-conditional operator makes a null SelectedTrainedAtNation behave the same as an
        /// entry with no Nation: no filtering.
        /// </summary>
        private IEnumerable<Player> FilterByTrainedAtNation(IEnumerable<Player> items)
        {
            Nation nation = SelectedTrainedAtNation?.Nation;
            if (nation == null)
            {
                return items;
            }

            return items.Where(player => player.HasRelationWithNation(nation));
        }

        /// <summary>
        /// Keeps the players for whom IsRegisteredWithClub returns true for the chosen club.
        /// </summary>
        private IEnumerable<Player> FilterByTrainingAtClub(IEnumerable<Player> items)
        {
            if (selectedTrainedAtClub == null)
            {
                return items;
            }

            return items.Where(player => player.IsRegisteredWithClub(selectedTrainedAtClub));
        }

        /// <summary>
        /// Applies the current-rating range and the potential-rating range independently. Either,
        /// both or neither can be on, depending on its Selected…PositionRating.
        /// </summary>
        private IEnumerable<Player> FilterPlayerPositionRating(IEnumerable<Player> items)
        {
            if (SelectedCurrentPositionRating != SelectablePlayerPositionsEnum.None)
            {
                if (SelectedCurrentPositionRating == SelectablePlayerPositionsEnum.BestPosition)
                {
                    items = items.FilterRange(CurrentPositionalRating, p => p.PlayerRating.ActualRating, false);
                }
                else
                {
                    // The cast relies on the selectable enum sharing its numeric values with
                    // EnumPlayerPositions for every member other than None and BestPosition.
                    var position = (EnumPlayerPositions)SelectedCurrentPositionRating;
                    items = items.FilterRange(CurrentPositionalRating, p => Scout.RatePlayerForPlayerPosition(new PlayerStatic(p), position).ActualRating, false);
                }
            }

            if (SelectedPotentialPositionRating != SelectablePlayerPositionsEnum.None)
            {
                if (SelectedPotentialPositionRating == SelectablePlayerPositionsEnum.BestPosition)
                {
                    items = items.FilterRange(PotentialPositionalRating, p => p.PlayerRating.PotentialRating, false);
                }
                else
                {
                    var position = (EnumPlayerPositions)SelectedPotentialPositionRating;
                    items = items.FilterRange(PotentialPositionalRating, p => Scout.RatePlayerForPlayerPosition(new PlayerStatic(p), position).PotentialRating, false);
                }
            }

            return items;
        }

        /// <summary>
        /// Chains one Where clause per position, so a player must pass every position test.
        /// Positions set to 0 always pass.
        /// </summary>
        private IEnumerable<Player> FilterPlayerPositions(IEnumerable<Player> items)
        {
            items = items.Where(p => FilterPlayerPosition(GKPositionValue, p.Positions.Goalkeeper))
                        .Where(p => FilterPlayerPosition(SWPositionValue, p.Positions.Sweeper))
                        .Where(p => FilterPlayerPosition(DCPositionValue, p.Positions.DefenderCentral))
                        .Where(p => FilterPlayerPosition(DLPositionValue, p.Positions.DefenderLeft))
                        .Where(p => FilterPlayerPosition(DRPositionValue, p.Positions.DefenderRight))
                        .Where(p => FilterPlayerPosition(WBLPositionValue, p.Positions.WingBackLeft))
                        .Where(p => FilterPlayerPosition(WBRPositionValue, p.Positions.WingBackRight))
                        .Where(p => FilterPlayerPosition(DMCPositionValue, p.Positions.DefensiveMidfielder))
                        .Where(p => FilterPlayerPosition(MRPositionValue, p.Positions.MidfielderRight))
                        .Where(p => FilterPlayerPosition(MLPositionValue, p.Positions.MidfielderLeft))
                        .Where(p => FilterPlayerPosition(MCPositionValue, p.Positions.MidfielderCentral))
                        .Where(p => FilterPlayerPosition(AMRPositionValue, p.Positions.AttackingMidRight))
                        .Where(p => FilterPlayerPosition(AMLPositionValue, p.Positions.AttackingMidLeft))
                        .Where(p => FilterPlayerPosition(AMCPositionValue, p.Positions.AttackingMidCentral))
                        .Where(p => FilterPlayerPosition(STPositionValue, p.Positions.Striker));
            return items;
        }

        /// <summary>
        /// If filterValue is 0, the test passes. Otherwise the test depends on the mode. For
        /// example, with a filter of 15, at-least mode keeps players with a value of 15 or 18 and
        /// drops one with 12, while exact mode keeps only 15.
        /// </summary>
        private bool FilterPlayerPosition(int filterValue, int positionValue)
        {
            if (filterValue == 0)
            {
                return true;
            }

            if (PositionFilterIsAtLeast)
            {
                return positionValue >= filterValue;
            }
            else
            {
                return positionValue == filterValue;
            }
        }


        /// <summary>
        /// Applies a test only when a nation with a positive id is chosen. Otherwise items are
        /// returned unchanged.
        /// </summary>
        private IEnumerable<Player> FilterByNationality(IEnumerable<Player> items)
        {
            if (Nationality != null && Nationality.GetId() > 0)
            {
                var nationId = Nationality.GetId();
                // A player with several nationalities matches here through any one of them. The
                // other branch accepts only the primary Nation, and players without a Nation fail
                // it.
                if (IncludeOtherNationalities)
                {
                    items = items.Where(pl => pl.NationalitiesList.Exists(nat => nat != null && nat.ID == nationId));
                }
                else
                {
                    items = items.Where(pl => pl.Nation != null && pl.Nation.ID == nationId);
                }
            }

            return items;
        }

        /// <summary>
        /// Collects the agreements of all the player's nationalities and then tests them for the EU
        /// agreement id.
        /// </summary>
        private static bool HasEUNationalityCondition(Player player, bool hasEUNationality)
        {
            var agreements = player.NationalitiesList.SelectMany(nation => nation.Agreements);
            if (hasEUNationality)
            {
                // Any over no agreements is false, so a player whose nationalities carry no
                // agreements fails when HasEUNationality is true.
                return agreements.Any(nationAgreement => nationAgreement.Agreement.ID == EUNationalityAgreementId);
            }
            else
            {
                // All over no agreements is true, so that same player passes when HasEUNationality
                // is false.
                return agreements.All(nationAgreement => nationAgreement.Agreement.ID != EUNationalityAgreementId);
            }
        }

        /// <summary>
        /// Opens a competition search on the current game. Its result arrives in
        /// ChangeDivision_Completed.
        /// </summary>
        private void ChangeDivision()
        {
            var itemsViewModel = new SearchItemsViewModel(this.gameContext, SearchItemType.Competition)
            {
                Title = LanguageText.GetText("/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name"),
                Description = LanguageText.GetText("/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name"),
                IncludeAnEmptyResult = true
            };

            CacheHolder.Cache.ShowSearchItemsDialog(itemsViewModel, ChangeDivision_Completed, CacheHolder.Cache.AdvancedSearchDialogId);
        }

        /// <summary>
        /// A null result changes nothing. A result that is not a League sets the address back to
        /// Undefined, which turns the division test off.
        /// </summary>
        private void ChangeDivision_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
            {
                return;
            }

            var league = item.Object as League;
            if (league != null)
            {
                selectedDivisionAddress = league.Address;
                DivisionName = league.Name;
            }
            else
            {
                selectedDivisionAddress = Address.Undefined;
                DivisionName = string.Empty;
            }
        }

        /// <summary>
        /// Finds the competition whose Name equals DivisionName exactly, case included, in the new
        /// game. The first match wins when several share a name.
        /// </summary>
        private void TryToKeepSelectedDivision()
        {
            var leagueAddress = Address.Undefined;
            if (!string.IsNullOrEmpty(DivisionName))
            {
                var league = gameContext.Competitions.FirstOrDefault(x => x.Name.Equals(DivisionName));
                leagueAddress = league != null ? league.Address : Address.Undefined;
            }

            // Only the address is reset when nothing matches; DivisionName keeps its text.
            selectedDivisionAddress = leagueAddress;
        }

        /// <summary>
        /// Finds the team by its shown name in the new game. When the lookup fails, both the team
        /// and its name are cleared, so the display and the filter stay in step.
        /// </summary>
        private void TryToKeepSelectedTeam()
        {
            if (LookupClosures.TryGetTeam(gameContext, TeamName, out Team team))
            {
                selectedTeam = team;
            }
            else
            {
                selectedTeam = null;
                TeamName = string.Empty;
            }
        }

        /// <summary>
        /// Replaces Nationality with the item TryGetNationName finds in the rebuilt list by the old
        /// Name and Id. When nothing is found, the nationality filter is dropped.
        /// </summary>
        private void TryToKeepNationalitySelection()
        {
            if (Nationality != null && LookupClosures.TryGetNationName(availableCountries, Nationality.Name, Nationality.Id, out NationNameViewModel nationname))
            {
                Nationality = nationname;
            }
            else
            {
                Nationality = null;
            }
        }

        /// <summary>
        /// Same lookup as TryToKeepNationalitySelection, applied to the trained-at nation.
        /// </summary>
        private void TryToKeepTrainedAtNationSelection()
        {
            if (SelectedTrainedAtNation != null && LookupClosures.TryGetNationName(availableCountries, SelectedTrainedAtNation.Name, SelectedTrainedAtNation.Id, out NationNameViewModel nationname))
            {
                SelectedTrainedAtNation = nationname;
            }
            else
            {
                SelectedTrainedAtNation = null;
            }
        }

        /// <summary>
        /// Finds the training club by TrainedAtClubName in the new game. When the lookup fails,
        /// both the club and its name are cleared.
        /// </summary>
        private void TryToKeepTrainedAtClubSelection()
        {
            if (LookupClosures.TryGetClub(gameContext, TrainedAtClubName, out Club trainedAtClub))
            {
                selectedTrainedAtClub = trainedAtClub;
            }
            else
            {
                selectedTrainedAtClub = null;
                TrainedAtClubName = string.Empty;
            }
        }

        /// <summary>
        /// Clears every choice and sets each range to the whole scale of its value, so the panel
        /// keeps every player until a filter is narrowed. A position value of 0 filters nothing,
        /// and the positional ratings apply only once a position is chosen.
        /// </summary>
        public void ResetFilters()
        {
            Name = string.Empty;
            Nationality = null;
            IncludeOtherNationalities = false;
            HasEUNationality = null;
            IsRegen = null;
            IsWonderKid = null;
            // The dialog-picked objects have no bound property, so they are cleared here next to
            // their shown names to keep each pair in step.
            selectedTeam = null;
            TeamName = string.Empty;
            selectedDivisionAddress = Address.Undefined;
            DivisionName = string.Empty;
            selectedTrainedAtClub = null;
            TrainedAtClubName = string.Empty;
            SelectedTrainedAtNation = null;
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
            PositionFilterIsAtLeast = false;
            GKPositionValue = 0;
            SWPositionValue = 0;
            DCPositionValue = 0;
            DLPositionValue = 0;
            DRPositionValue = 0;
            WBLPositionValue = 0;
            WBRPositionValue = 0;
            DMCPositionValue = 0;
            MRPositionValue = 0;
            MLPositionValue = 0;
            MCPositionValue = 0;
            AMRPositionValue = 0;
            AMLPositionValue = 0;
            AMCPositionValue = 0;
            STPositionValue = 0;
            // Rebuilds the choice list, so it is set even before any game has been loaded.
            AvailableRatings = Enum.GetValues(typeof(SelectablePlayerPositionsEnum)).Cast<SelectablePlayerPositionsEnum>().OrderBy(p => p).ToList();
            SelectedCurrentPositionRating = SelectablePlayerPositionsEnum.None;
            SelectedPotentialPositionRating = SelectablePlayerPositionsEnum.None;
            CurrentPositionalRating = new RangeValues { Lower = 0, Higher = 100 };
            PotentialPositionalRating = new RangeValues { Lower = 0, Higher = 100 };
        }

        /// <summary>
        /// Finds every choice again in the new game: the nations in the rebuilt list, the division,
        /// team and training club by their shown names.
        /// </summary>
        private void TryToKeepPreviousSelection()
        {
            // The nation lookups go first and read the list rebuilt just before this call. The
            // other three look up the new game by name.
            TryToKeepNationalitySelection();
            TryToKeepTrainedAtNationSelection();
            TryToKeepSelectedDivision();
            TryToKeepSelectedTeam();
            TryToKeepTrainedAtClubSelection();
        }
    }
}
