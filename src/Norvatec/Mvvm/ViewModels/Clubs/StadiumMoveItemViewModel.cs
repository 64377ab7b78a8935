/*
 * Wraps one StadiumMove for editing: the constructor keeps the move, calls LoadView, then builds
 * four commands bound to the Change methods. The stadium Change methods open a stadium search
 * dialog built from the team's context, and a valid pick sets the matching Stadium property, sets
 * its changed flag and refreshes all four display names through UpdateNames. The Save methods copy
 * one edited value back onto the wrapped move, and ExecuteUpdateIfChanged runs a callback only
 * when a given flag is true. Every bindable property raises a change notification only when its
 * value differs.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class StadiumMoveItemViewModel : ViewModel
    {
        /// <summary>
        /// The game object being edited, fixed at construction and the sole target of the Save
        /// methods.
        /// </summary>
        private readonly StadiumMove stadiumMove;

        /// <summary>
        /// Display strings that UpdateNames derives from the objects below, so a null object shows
        /// as a null name.
        /// </summary>
        private string teamName;
        private string currentStadiumName;
        private string newStadiumName;
        private string alternativeStadiumName;

        private Team team;
        private Stadium currentStadium;
        private Stadium newStadium;
        private Stadium alternativeStadium;
        private DateTime startDate;
        private DateTime endDate;
        private DateTime latestMoveDate;
        private bool isPotentialMove;

        private int newExpectedAttendance;
        private int expectedSeasonTicketsSold;
        private int stadiumRentalCashAmount;
        private int expectedMinimumAttendance;
        private int expectedMaximumAttendance;
        private int futureStadiumDevelopmentFund;

        /// <summary>
        /// Held as a signed byte, so the likelihood lies in the range -128 to 127.
        /// </summary>
        private sbyte likelihoodOfStadiumMove;


        /// <summary>
        /// LoadView runs first and the commands are assigned only afterwards, so all four command
        /// properties are still null during that call.
        /// </summary>
        public StadiumMoveItemViewModel(StadiumMove stadiumMove)
        {
            this.stadiumMove = stadiumMove;

            LoadView();

            ChangeNewStadiumCommand = new RelayCommand(new Action(ChangeNewStadium), true);
            ChangeAlternativeStadiumCommand = new RelayCommand(new Action(ChangeAlternativeStadium), true);
            ChangeTeamCommand = new RelayCommand(new Action(ChangeTeam), true);
            ChangeCurrentStadiumCommand = new RelayCommand(new Action(ChangeCurrentStadium), true);
        }


        public ICommand ChangeNewStadiumCommand { get; private set; }
        public ICommand ChangeAlternativeStadiumCommand { get; private set; }
        public ICommand ChangeTeamCommand { get; private set; }
        public ICommand ChangeCurrentStadiumCommand { get; private set; }


        public string TeamName { get => teamName; set => this.RaiseAndSetIfChanged(ref teamName, value); }
        public string CurrentStadiumName { get => currentStadiumName; set => this.RaiseAndSetIfChanged(ref currentStadiumName, value); }
        public string NewStadiumName { get => newStadiumName; set => this.RaiseAndSetIfChanged(ref newStadiumName, value); }
        public string AlternativeStadiumName { get => alternativeStadiumName; set => this.RaiseAndSetIfChanged(ref alternativeStadiumName, value); }

        public Team Team { get => team; set => this.RaiseAndSetIfChanged(ref team, value); }
        public Stadium CurrentStadium { get => currentStadium; set => this.RaiseAndSetIfChanged(ref currentStadium, value); }
        public Stadium NewStadium { get => newStadium; set => this.RaiseAndSetIfChanged(ref newStadium, value); }
        public Stadium AlternativeStadium { get => alternativeStadium; set => this.RaiseAndSetIfChanged(ref alternativeStadium, value); }
        public DateTime StartDate { get => startDate; set => this.RaiseAndSetIfChanged(ref startDate, value); }
        public DateTime EndDate { get => endDate; set => this.RaiseAndSetIfChanged(ref endDate, value); }
        public DateTime LatestMoveDate { get => latestMoveDate; set => this.RaiseAndSetIfChanged(ref latestMoveDate, value); }
        public bool IsPotentialMove { get => isPotentialMove; set => this.RaiseAndSetIfChanged(ref isPotentialMove, value); }

        public int NewExpectedAttendance { get => newExpectedAttendance; set => this.RaiseAndSetIfChanged(ref newExpectedAttendance, value); }
        public int ExpectedSeasonTicketsSold { get => expectedSeasonTicketsSold; set => this.RaiseAndSetIfChanged(ref expectedSeasonTicketsSold, value); }
        public int StadiumRentalCashAmount { get => stadiumRentalCashAmount; set => this.RaiseAndSetIfChanged(ref stadiumRentalCashAmount, value); }
        public int ExpectedMinimumAttendance { get => expectedMinimumAttendance; set => this.RaiseAndSetIfChanged(ref expectedMinimumAttendance, value); }
        public int ExpectedMaximumAttendance { get => expectedMaximumAttendance; set => this.RaiseAndSetIfChanged(ref expectedMaximumAttendance, value); }
        public int FutureStadiumDevelopmentFund { get => futureStadiumDevelopmentFund; set => this.RaiseAndSetIfChanged(ref futureStadiumDevelopmentFund, value); }

        public sbyte LikelihoodOfStadiumMove { get => likelihoodOfStadiumMove; set => this.RaiseAndSetIfChanged(ref likelihoodOfStadiumMove, value); }


        /// <summary>
        /// Change flags marking which objects the user replaced; the dialog callbacks below set
        /// them to true.
        /// </summary>
        private bool teamChanged;
        private bool currentStadiumChanged;
        private bool newStadiumChanged;
        private bool alternativeStadiumChanged;

        /// <summary>
        /// Recomputes all four names at once from the current objects: the team uses ToString while
        /// stadiums use Name, and a null object yields a null name rather than an exception.
        /// </summary>
        private void UpdateNames()
        {
            TeamName = Team?.ToString() ?? null;
            CurrentStadiumName = CurrentStadium?.Name ?? null;
            AlternativeStadiumName = AlternativeStadium?.Name ?? null;
            NewStadiumName = NewStadium?.Name ?? null;
        }


        #region Commands


        private void ChangeTeam()
        {
        }

        private void ChangeNewStadium()
        {
            // Dereferences team.Context, so team must be set before this command runs; the search
            // is built with that context and the Stadiums item type.
            var vm = new SearchItemsViewModel(team.Context, SearchItemType.Stadiums)
            {
                Title = LanguageText.GetText("/MainWindow/Stadium/Common/ChangeStadium/@Name"),
                Description = LanguageText.GetText("/MainWindow/Stadium/Common/SearchStadiumMessage/@Name")
            };

            // Passes OnNewStadiumSelected as the selection callback instead of an inline lambda
            // like the other two stadium Change methods.
            CacheHolder.Cache.ShowSearchItemsDialog(vm, OnNewStadiumSelected, null);
        }

        private void ChangeAlternativeStadium()
        {
            var vm = new SearchItemsViewModel(team.Context, SearchItemType.Stadiums)
            {
                Title = LanguageText.GetText("/MainWindow/Stadium/Common/ChangeStadium/@Name"),
                Description = LanguageText.GetText("/MainWindow/Stadium/Common/SearchStadiumMessage/@Name")
            };

            // The callback ignores a selection whose Object is null or not a Stadium, leaving the
            // property, flag and names unchanged.
            CacheHolder.Cache.ShowSearchItemsDialog(vm, i =>
            {
                var stadium = i.Object as Stadium;
                if (stadium is null)
                    return;

                // The property is set before UpdateNames runs so the refreshed names read the new
                // stadium; picking a stadium named X makes AlternativeStadiumName X.
                AlternativeStadium = stadium;
                alternativeStadiumChanged = true;
                UpdateNames();
            }, null);
        }

        private void ChangeCurrentStadium()
        {
            // Same dialog setup as the other stadium Change methods, so team must be set here as
            // well.
            var vm = new SearchItemsViewModel(team.Context, SearchItemType.Stadiums)
            {
                Title = LanguageText.GetText("/MainWindow/Stadium/Common/ChangeStadium/@Name"),
                Description = LanguageText.GetText("/MainWindow/Stadium/Common/SearchStadiumMessage/@Name")
            };

            CacheHolder.Cache.ShowSearchItemsDialog(vm, i =>
            {
                var stadium = i.Object as Stadium;
                if (stadium is null)
                    return;

                // As with the alternative stadium, the flag is raised and names refreshed only
                // after a real Stadium was picked.
                CurrentStadium = stadium;
                currentStadiumChanged = true;
                UpdateNames();
            }, null);
        }

        #endregion

        /// <summary>
        /// Returns without doing anything when hasChanged is false or action is null, so an action
        /// passed here runs only for a flag that was set.
        /// </summary>
        private static void ExecuteUpdateIfChanged(bool hasChanged, Action action)
        {
            if (!hasChanged || action == null)
                return;

            action();
        }


        /// <summary>
        /// Each Save method copies one edited property onto the wrapped StadiumMove, overwriting
        /// its value, with null too if the property is null.
        /// </summary>
        private void SaveTeam() =>
            stadiumMove.Team = Team;

        private void SaveCurrentStadium() =>
            stadiumMove.CurrentStadium = CurrentStadium;

        private void SaveAlternativeStadium() =>
            stadiumMove.AlternativeStadium = AlternativeStadium;

        private void SaveNewStadium() =>
            stadiumMove.NewStadium = NewStadium;
    }
}
