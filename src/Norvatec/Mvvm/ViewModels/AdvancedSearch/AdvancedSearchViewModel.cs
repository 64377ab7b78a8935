/*
 * Holds three filter panels, for players, clubs and staff, and runs whichever one matches the
 * current tab or selected view model against the game context set through SetGameContext. DoSearch
 * returns the filtered items as a list together with their item type, or a pair of nulls when
 * there is no context or no panel matches. The reset, save and load commands go through
 * GetSelectedSearch, which picks a panel with the same precedence as DoSearch, so they act on the
 * panel a search would use at the moment they run.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Clubs;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Players;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch
{
    internal class AdvancedSearchViewModel : ViewModel
    {
        private int selectedTabIndex;
        private PlayersAdvancedSearchViewModel playersAdvancedSearchViewModel;
        private ClubsAdvancedSearchViewModel clubsAdvancedSearchViewModel;
        private StaffMembersAdvancedSearchViewModel staffMembersAdvancedSearchViewModel;
        private bool showPlayersFilters;
        private bool showStaffFilters;
        private bool showClubFilters;
        /// <summary>
        /// Last value passed to SetGameContext, which may be null; only DoSearch reads it.
        /// </summary>
        private IGameEntity gameContext;

        /// <summary>
        /// The three searches are made up front and all shown; the commands reset, save and load
        /// the filters of the search that DoSearch would run.
        /// </summary>
        public AdvancedSearchViewModel()
        {
            PlayersAdvancedSearch = new PlayersAdvancedSearchViewModel();
            ClubsAdvancedSearch = new ClubsAdvancedSearchViewModel();
            StaffMembersAdvancedSearch = new StaffMembersAdvancedSearchViewModel();
            ShowPlayersFilters = true;
            ShowStaffFilters = true;
            ShowClubFilters = true;
            ResetCommand = new RelayCommand(ResetSelectedFilters, true);
            SaveCommand = new RelayCommand(SaveSelectedFilters, true);
            LoadCommand = new RelayCommand(LoadSelectedFilters, true);
        }

        /// <summary>
        /// Never assigned in this class, so they stay null unless set from outside.
        /// </summary>
        public ICommand OkCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand ResetCommand { get; private set; }
        public ICommand LoadCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        /// <summary>
        /// Checked alongside SelectedTabIndex, and either one can select a panel.
        /// </summary>
        public ViewModel SelectedViewModel { get; set; }

        public int SelectedTabIndex
        {
            get => selectedTabIndex;
            set => this.RaiseAndSetIfChanged(ref selectedTabIndex, value);
        }

        public PlayersAdvancedSearchViewModel PlayersAdvancedSearch
        {
            get => playersAdvancedSearchViewModel;
            set => this.RaiseAndSetIfChanged(ref playersAdvancedSearchViewModel, value);
        }

        public ClubsAdvancedSearchViewModel ClubsAdvancedSearch
        {
            get => clubsAdvancedSearchViewModel;
            set => this.RaiseAndSetIfChanged(ref clubsAdvancedSearchViewModel, value);
        }

        public StaffMembersAdvancedSearchViewModel StaffMembersAdvancedSearch
        {
            get => staffMembersAdvancedSearchViewModel;
            set => this.RaiseAndSetIfChanged(ref staffMembersAdvancedSearchViewModel, value);
        }

        public bool ShowPlayersFilters
        {
            get => showPlayersFilters;
            set => this.RaiseAndSetIfChanged(ref showPlayersFilters, value);
        }

        public bool ShowStaffFilters
        {
            get => showStaffFilters;
            set => this.RaiseAndSetIfChanged(ref showStaffFilters, value);
        }

        public bool ShowClubFilters
        {
            get => showClubFilters;
            set => this.RaiseAndSetIfChanged(ref showClubFilters, value);
        }

        public (object search, Type resultType) DoSearch()
        {
            // Copied to a local first, so one value is used for the whole search.
            var gameContext = this.gameContext;
            if (gameContext == null)
            {
                return (null, null);
            }

            // Players is tried before clubs and staff, so a SelectedTabIndex of 0 picks players
            // even when SelectedViewModel is another panel. For example, with SelectedViewModel
            // null and SelectedTabIndex 2, the players check fails, the clubs check matches, and
            // the result is a list of clubs paired with typeof(Club).
            if (IsFilterPlayersSelected)
            {
                var filteredResults = gameContext.Players.ApplyFilters(PlayersAdvancedSearch);
                // ToList runs the filter now, so the caller gets a finished list rather than a
                // query over the game context.
                return (filteredResults.ToList(), typeof(Player));
            }

            if (IsFilterClubsSelected)
            {
                var filteredResults = gameContext.Clubs.ApplyFilters(ClubsAdvancedSearch);
                return (filteredResults.ToList(), typeof(Club));
            }

            if (IsFilterStaffMembersSelected)
            {
                var filteredResults = gameContext.StaffMembers.ApplyFilters(StaffMembersAdvancedSearch);
                return (filteredResults.ToList(), typeof(Staff));
            }

            // Reached only with a tab index outside 0 to 2 and a SelectedViewModel that is none of
            // the three panel types.
            return (null, null);
        }

        /// <summary>
        /// Tab indices map as 0 players, 1 staff, 2 clubs, which is not the order DoSearch tests
        /// them in.
        /// </summary>
        private bool IsFilterPlayersSelected => SelectedViewModel is PlayersAdvancedSearchViewModel || SelectedTabIndex == 0;
        private bool IsFilterStaffMembersSelected => SelectedViewModel is StaffMembersAdvancedSearchViewModel || SelectedTabIndex == 1;
        private bool IsFilterClubsSelected => SelectedViewModel is ClubsAdvancedSearchViewModel || SelectedTabIndex == 2;

        /// <summary>
        /// The context is kept for DoSearch even when null; a loaded game also refreshes the lists
        /// and choices of the three searches.
        /// </summary>
        internal void SetGameContext(IGameEntity gameContext)
        {
            // Stored before the null check, so passing null clears the previous context and later
            // searches return a pair of nulls.
            this.gameContext = gameContext;

            if (gameContext == null)
            {
                return;
            }

            // With a null context this is skipped, and the panels keep the lists and choices the
            // previous game gave them.
            PlayersAdvancedSearch.UpdateDataFromGameContext(gameContext);
            ClubsAdvancedSearch.UpdateDataFromGameContext(gameContext);
            StaffMembersAdvancedSearch.UpdateDataFromGameContext(gameContext);
        }

        /// <summary>
        /// The search DoSearch would run, picked in the same order: players, clubs, then staff.
        /// </summary>
        private ViewModel GetSelectedSearch()
        {
            if (IsFilterPlayersSelected)
            {
                return PlayersAdvancedSearch;
            }

            if (IsFilterClubsSelected)
            {
                return ClubsAdvancedSearch;
            }

            // Null when nothing matches, and the reset switch then does nothing.
            return IsFilterStaffMembersSelected ? StaffMembersAdvancedSearch : null;
        }

        private void ResetSelectedFilters()
        {
            // Each panel type has its own ResetFilters, so the result is matched by type rather
            // than called through ViewModel.
            switch (GetSelectedSearch())
            {
                case PlayersAdvancedSearchViewModel players:
                    players.ResetFilters();
                    break;
                case ClubsAdvancedSearchViewModel clubs:
                    clubs.ResetFilters();
                    break;
                case StaffMembersAdvancedSearchViewModel staffMembers:
                    staffMembers.ResetFilters();
                    break;
            }
        }

        /// <summary>
        /// The title text is looked up by key with an English fallback, and filters.json is passed
        /// along with it as the file name.
        /// </summary>
        private void SaveSelectedFilters() => GetSelectedSearch().SaveToFile(
            LanguageText.GetTextOrFallback("/MainWindow/AdvancedSearch/SaveFilters/@Name", "Save filters"), "filters.json");

        /// <summary>
        /// Uses the same lookup for its title but passes no file name.
        /// </summary>
        private void LoadSelectedFilters() => GetSelectedSearch().LoadFromFile(
            LanguageText.GetTextOrFallback("/MainWindow/AdvancedSearch/LoadFilters/@Name", "Load filters"));
    }
}
