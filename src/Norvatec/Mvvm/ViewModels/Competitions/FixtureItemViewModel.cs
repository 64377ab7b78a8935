/*
 * Presents one competition fixture for viewing and editing. LoadView copies the fixture's date,
 * teams, stadium, goals and substitution rules into bindable properties and keeps the loaded teams
 * and stadium as originals. SaveViewChanges writes back only what ExecuteIfChangedInViewModel
 * reports as changed, logs those changes as JSON and reloads. Setting a team or the stadium raises
 * notifications for the derived names, description and changed flags, and a new home team can pull
 * the stadium along with it. Commands swap the teams, reset each choice, use the home team's
 * ground, open the stadium or pick another one through a search dialog.
 */
using Avalonia.Threading;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.Logging;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Norvatec.Mvvm.Events;
using Newtonsoft.Json;
using Norvatec.Framework.Settings;

namespace Norvatec.Mvvm.ViewModels.Competitions
{
    internal class FixtureItemViewModel : ViewModel
    {
        /// <summary>
        /// The model being shown; SaveViewChanges writes edits straight into this object, and
        /// LoadView reads it back afterwards.
        /// </summary>
        private readonly Fixture fixture;
        private DateTime date;
        private string homeTeamName;
        private string awayTeamName;
        private string stadiumName;
        private string description;
        private string fullDescription;
        private IEnumerable<Team> availableTeams;
        private Team selectedHomeTeam;
        private Team selectedAwayTeam;
        private Stadium selectedStadium;
        private int homeTeamGoals;
        private int awayTeamGoals;
        /// <summary>
        /// Working value bound to the selector; it is copied to the fixture only on save.
        /// </summary>
        private SubstitutionRulesType substitutionRulesType;
        private IEnumerable<SubstitutionRulesType> availableSubstitutionRulesTypes;
        private bool hasResult;
        /// <summary>
        /// Raw flag from the constructor; CanEditTeams also requires IsEditable, so a played
        /// fixture never allows team edits whatever this holds.
        /// </summary>
        private bool canEditTeams;
        /// <summary>
        /// Set by LoadView: false for a FixtureResult, true otherwise.
        /// </summary>
        private bool isEditable;

        /// <summary>
        /// The teams offered for selection come from the caller and are not filtered here;
        /// canEditTeams defaults to true.
        /// </summary>
        public FixtureItemViewModel(Fixture fixture, IEnumerable<Team> availableTeams, bool canEditTeams = true): base (true)
        {
            this.fixture = fixture;
            this.availableTeams = availableTeams;

            // Initialise Commands
            this.SwapTeamsOrderCommand = new RelayCommand(SwapTeams, true);
            this.ResetHomeTeamCommand = new RelayCommand(ResetHomeTeam, true);
            this.ResetAwayTeamCommand = new RelayCommand(ResetAwayTeam, true);
            this.UseHomeTeamStadiumCommand = new RelayCommand(UseHomeTeamStadium, true);
            this.OpenStadiumCommand = new RelayCommand(OpenStadium, true);
            this.ChangeStadiumCommand = new RelayCommand(ChangeStadium, true);
            this.ResetStadiumCommand = new RelayCommand(ResetStadium, true);

            // Stored before LoadView, so the flag is already in place when the fixture data fills
            // the view.
            this.CanEditTeams = canEditTeams;

            LoadView();

            // The fixed set of rules offered for selection, filled after LoadView.
            // do_not_override_sub_rules comes first so it can be picked to leave the competition's
            // own rules in force.
            this.AvailableSubstitutionRulesTypes = new List<SubstitutionRulesType>()
            {
                SubstitutionRulesType.do_not_override_sub_rules,
                SubstitutionRulesType.no_subs_allowed,
                SubstitutionRulesType.three_from_three,
                SubstitutionRulesType.three_plus_gk_from_four,
                SubstitutionRulesType.three_from_four,
                SubstitutionRulesType.three_from_five,
                SubstitutionRulesType.three_plus_gk_from_five,
                SubstitutionRulesType.three_from_five_plus_two_extra_time_subs,
                SubstitutionRulesType.three_plus_gk_from_five_plus_two_extra_time_subs,
                SubstitutionRulesType.three_from_five_plus_one_extra_time_sub,
                SubstitutionRulesType.three_plus_gk_from_five_plus_one_extra_time_sub,
                SubstitutionRulesType.three_from_six,
                SubstitutionRulesType.three_plus_gk_from_six,
                SubstitutionRulesType.three_from_five_plus_gk,
                SubstitutionRulesType.three_plus_gk_from_seven,
                SubstitutionRulesType.three_from_seven,
                SubstitutionRulesType.three_from_seven_plus_two_extra_time_sub,
                SubstitutionRulesType.three_from_seven_max_of_three_stoppages_plus_one_extra_time_sub,
                SubstitutionRulesType.three_plus_gk_from_seven_home_and_five_away_,
                SubstitutionRulesType.three_from_seven_plus_one_extra_time_sub,
                SubstitutionRulesType.three_from_seven_max_of_three_stoppages_,
                SubstitutionRulesType.three_from_nine,
                SubstitutionRulesType.three_plus_gk_from_nine,
                SubstitutionRulesType.three_from_nine_plus_one_extra_time_sub,
                SubstitutionRulesType.three_from_ten,
                SubstitutionRulesType.three_from_eleven,
                SubstitutionRulesType.three_from_twelve,
                SubstitutionRulesType.three_from_twelve_plus_one_extra_time_sub,
                SubstitutionRulesType.four_plus_gk_from_four,
                SubstitutionRulesType.four_from_seven,
                SubstitutionRulesType.four_from_nine,
                SubstitutionRulesType.four_from_twelve_max_of_three_stoppages_,
                SubstitutionRulesType.four_from_twelve,
                SubstitutionRulesType.five_from_five,
                SubstitutionRulesType.five_from_six_max_of_three_stoppages_,
                SubstitutionRulesType.five_from_six,
                SubstitutionRulesType.five_plus_gk_from_seven,
                SubstitutionRulesType.five_from_seven,
                SubstitutionRulesType.five_from_seven_plus_one_extra_time_sub,
                SubstitutionRulesType.five_from_seven_max_of_three_stoppages_,
                SubstitutionRulesType.five_from_seven_max_of_three_stoppages_plus_one_extra_time_sub,
                SubstitutionRulesType.five_from_eight,
                SubstitutionRulesType.five_from_nine,
                SubstitutionRulesType.five_from_nine_plus_one_extra_time_sub,
                SubstitutionRulesType.five_from_nine_max_of_three_stoppages_,
                SubstitutionRulesType.five_from_nine_max_of_three_stoppages_plus_one_extra_time_sub,
                SubstitutionRulesType.five_from_ten,
                SubstitutionRulesType.five_from_ten_max_of_three_stoppages_plus_one_extra_time_sub,
                SubstitutionRulesType.five_from_ten_plus_one_extra_time_sub,
                SubstitutionRulesType.five_from_ten_max_of_three_stoppages_,
                SubstitutionRulesType.five_from_eleven,
                SubstitutionRulesType.five_from_eleven_plus_one_extra_time_sub,
                SubstitutionRulesType.five_from_eleven_max_of_three_stoppages_,
                SubstitutionRulesType.five_from_twelve_max_of_three_stoppages_,
                SubstitutionRulesType.five_from_twelve,
                SubstitutionRulesType.five_from_twelve_plus_one_extra_time_sub,
                SubstitutionRulesType.five_from_twelve_max_of_three_stoppages_plus_one_extra_time_sub,
                SubstitutionRulesType.five_from_fifteen_max_of_three_stoppages_,
                SubstitutionRulesType.five_from_fifteen,
                SubstitutionRulesType.five_from_fifteen_max_of_three_stoppages_plus_one_extra_time_sub,
                SubstitutionRulesType.six_from_seven,
                SubstitutionRulesType.three_from_nine_plus_three_half_time_subs,
                SubstitutionRulesType.six_from_nine,
                SubstitutionRulesType.six_from_eleven,
                SubstitutionRulesType.six_from_twelve,
                SubstitutionRulesType.seven_from_seven,
                SubstitutionRulesType.seven_from_nine,
                SubstitutionRulesType.seven_from_twelve,
                SubstitutionRulesType.eight_from_twelve,
                SubstitutionRulesType.nine_from_twelve,
                SubstitutionRulesType.all_from_ten_home_and_twelve_away_,
                SubstitutionRulesType.ten_from_eleven,
                SubstitutionRulesType.ten_from_twelve,
                SubstitutionRulesType.eleven_from_twelve,
                SubstitutionRulesType.twelve_from_twelve,
                SubstitutionRulesType.fifteen_from_fifteen
            };
        }
        

        public ICommand SwapTeamsOrderCommand { get; private set; }
        public ICommand ResetHomeTeamCommand { get; private set; }
        public ICommand ResetAwayTeamCommand { get; private set; }
        public ICommand UseHomeTeamStadiumCommand { get; private set; }
        public ICommand OpenStadiumCommand { get; private set; }
        public ICommand ChangeStadiumCommand { get; private set; }
        public ICommand ResetStadiumCommand { get; private set; }

        public DateTime Date
        {
            get { return this.date; } 
            set { RaiseAndSetIfChanged(ref this.date, value); }
        }

        public string HomeTeamName
        {
            get { return this.homeTeamName; }
            set { RaiseAndSetIfChanged(ref this.homeTeamName, value); }
        }

        public string AwayTeamName
        {
            get { return this.awayTeamName; }
            set { RaiseAndSetIfChanged(ref this.awayTeamName, value); }
        }

        public string StadiumName
        {
            get { return this.stadiumName; }
            set { RaiseAndSetIfChanged(ref this.stadiumName, value); }
        }

        public string Description
        {
            get { return this.description; }
            set { RaiseAndSetIfChanged(ref this.description, value); }
        }

        public bool HasResult
        {
            get { return this.hasResult; }
            private set { RaiseAndSetIfChanged(ref this.hasResult, value); }
        }

        /// <summary>
        /// Combines two flags: for example, a constructor value of true still yields false once
        /// LoadView marks a FixtureResult as not editable.
        /// </summary>
        public bool CanEditTeams
        {
            get { return this.IsEditable && this.canEditTeams; }
            private set { RaiseAndSetIfChanged(ref this.canEditTeams, value); }
        }

        public bool IsEditable
        {
            get { return this.isEditable; }
            private set { RaiseAndSetIfChanged(ref this.isEditable, value); }
        }

        /// <summary>
        /// Compares the loaded team with the current choice using !=, so resetting to the original
        /// makes this false again.
        /// </summary>
        public bool HomeTeamChanged
        {
            get { return this.OriginalHomeTeam != this.SelectedHomeTeam; }
        }

        public bool AwayTeamChanged
        {
            get { return this.OriginalAwayTeam != this.SelectedAwayTeam; }
        }

        /// <summary>
        /// True once the stadium differs from the one loaded; a null original against a picked
        /// stadium also counts as changed.
        /// </summary>
        public bool StadiumChanged
        {
            get { return this.OriginalStadium != this.SelectedStadium; }
        }

        /// <summary>
        /// Offers the "use home ground" action only when it would change something. If no home team
        /// is selected, homeTeam?.Stadium is null, so this is true unless the selected stadium is
        /// also null.
        /// </summary>
        public bool ShowUseHomeTeamStadium
        {
            get
            {
                if (!this.IsEditable)
                {
                    return false;
                }

                var homeTeam = SelectedHomeTeam;
                return homeTeam?.Stadium != this.SelectedStadium;

            }
        }

        public IEnumerable<SubstitutionRulesType> AvailableSubstitutionRulesTypes
        {
            get { return this.availableSubstitutionRulesTypes; }
            set { RaiseAndSetIfChanged(ref this.availableSubstitutionRulesTypes, value); }
        }

        public SubstitutionRulesType SubstitutionRulesType
        {
            get { return this.substitutionRulesType; }
            set { RaiseAndSetIfChanged(ref this.substitutionRulesType, value); }
        }

        /// <summary>
        /// A fixture that is not a FixtureResult shows " - " even though its goal fields hold 0; a
        /// result with 2 and 1 shows "2-1".
        /// </summary>
        public string Result
        {
            get
            {
                if (this.fixture is not FixtureResult)
                {
                    return " - ";
                }

                return $"{HomeTeamGoals}-{AwayTeamGoals}";
            }
        }

        /// <summary>
        /// The setter also raises Result, because Result is built from both goal counts and has no
        /// backing field of its own.
        /// </summary>
        public int HomeTeamGoals
        {
            get
            {
                return this.homeTeamGoals;
            }
            set
            {
                RaiseAndSetIfChanged(ref this.homeTeamGoals, value);
                RaisePropertyChanged("Result");
            }
        }

        public int AwayTeamGoals
        {
            get { return this.awayTeamGoals; }
            set
            {
                RaiseAndSetIfChanged(ref this.awayTeamGoals, value);
                RaisePropertyChanged("Result");
            }
        }

        public string FullDescription
        {
            get { return this.fullDescription; }
            set { RaiseAndSetIfChanged(ref this.fullDescription, value); }
        }

        public IEnumerable<Team> AvailableTeams
        {
            get { return this.availableTeams; }
            set { RaiseAndSetIfChanged(ref this.availableTeams, value); }
        }

        public Team OriginalHomeTeam { get; private set; }
        public Team OriginalAwayTeam { get; private set; }
        public Stadium OriginalStadium { get; private set; }

        /// <summary>
        /// The stadium rule runs before the field is assigned so it can still see the previous home
        /// team. After that the name, full description, stadium-button visibility and changed flag
        /// are refreshed.
        /// </summary>
        public Team SelectedHomeTeam
        {
            get
            {
                return this.selectedHomeTeam;
            }
            set
            {
                UpdateStadiumIfItBelongedToChangedHomeTeam(this.selectedHomeTeam, value);

                RaiseAndSetIfChanged(ref this.selectedHomeTeam, value);

                // A null team or a team without a club clears the name instead of throwing.
                this.HomeTeamName = value?.Club?.ShortName ?? string.Empty;
                UpdateFullDescription();
                RaisePropertyChanged("ShowUseHomeTeamStadium");
                RaisePropertyChanged("HomeTeamChanged");
            }
        }
        /// <summary>
        /// The stadium follows the home team only when it was the previous home team's ground. For
        /// example, with home team A at stadium S1, switching to B at S2 moves the selection to S2;
        /// if a neutral S3 was selected, S3 stays. Nothing happens when there was no previous home
        /// team, no selected stadium, or the new team has no stadium.
        /// </summary>
        private void UpdateStadiumIfItBelongedToChangedHomeTeam(Team previousHomeTeam, Team newHomeTeam)
        {
            if (previousHomeTeam == null
                || this.SelectedStadium == null)
            {
                return;
            }

            var newStadium = newHomeTeam?.Stadium;
            if (newStadium == null)
            {
                return;
            }

            if (previousHomeTeam.Stadium == this.SelectedStadium)
            {
                this.SelectedStadium = newStadium;
            }
        }

        /// <summary>
        /// Unlike the home team, changing the away team never touches the stadium.
        /// </summary>
        public Team SelectedAwayTeam
        {
            get
            {
                return this.selectedAwayTeam;
            }
            set
            {
                RaiseAndSetIfChanged(ref this.selectedAwayTeam, value);

                this.AwayTeamName = value?.Club?.ShortName ?? string.Empty;
                UpdateFullDescription();
                RaisePropertyChanged("AwayTeamChanged");
            }
        }

        /// <summary>
        /// Private setter; the stadium changes only through LoadView, the home-team rule and the
        /// stadium commands, and each of these updates StadiumName and the flags that depend on it.
        /// </summary>
        private Stadium SelectedStadium
        {
            get
            {
                return this.selectedStadium;
            }
            set
            {
                RaiseAndSetIfChanged(ref this.selectedStadium, value);

                this.StadiumName = value?.Name ?? string.Empty;
                RaisePropertyChanged("StadiumChanged");
                RaisePropertyChanged("ShowUseHomeTeamStadium");
            }
        }

        /// <summary>
        /// Rebuilds every bindable value from the fixture, so it also throws away unsaved edits.
        /// The order matters: the teams are set before the stadium, so any stadium the home-team
        /// setter pulls in is replaced by the original stadium straight after.
        /// ResetChangedProperties runs last so none of these assignments counts as a user edit.
        /// </summary>
        public void LoadView()
        {
            this.Date = this.fixture.Date;

            this.OriginalHomeTeam = this.fixture.HomeTeam;
            this.OriginalAwayTeam = this.fixture.AwayTeam;
            this.OriginalStadium = this.fixture.Stadium;

            this.Description = this.fixture.FixtureName.FriendlyName;

            // A fixture that already has a result keeps its score and is locked; any other fixture
            // starts at 0-0 and can be edited.
            if (this.fixture is FixtureResult fixtureResult)
            {
                this.HomeTeamGoals = fixtureResult.HomeTeamGoals;
                this.AwayTeamGoals = fixtureResult.AwayTeamGoals;

                this.IsEditable = false;
                this.HasResult = true;

            }
            else
            {
                this.HomeTeamGoals = 0;
                this.AwayTeamGoals = 0;

                this.HasResult = false;
                this.IsEditable = true;
            }

            this.SelectedHomeTeam = this.OriginalHomeTeam;
            this.SelectedAwayTeam = this.OriginalAwayTeam;
            this.SelectedStadium = this.OriginalStadium;

            this.SubstitutionRulesType = fixture.SubstitutionRules;

            ResetChangedProperties();
        }

        /// <summary>
        /// Each block runs through ExecuteIfChangedInViewModel, keyed by the view-model property
        /// name, records an old/new pair under its own log key and then changes the fixture in
        /// place. Nothing is written when the Competitions feature is disabled. The final LoadView
        /// turns the saved values into the new originals.
        /// </summary>
        public void SaveViewChanges(CompetitionStage stage)
        {
            if (!Norvatec.Framework.Settings.Settings.UserSettings.IsFeatureEnabled(Feature.Competitions))
            {
                Norvatec.Framework.Logging.FmrteLogger.Logger.Warning("Trying to save a fixture when that feature that is not enabled");
                return;
            }

            var changes = new Dictionary<string, ChangedValue>();

            // The value saved is the helper's result built from the edited Date and the stored
            // fixture date, not the edited Date as it stands; the log records that same combined
            // value.
            ExecuteIfChangedInViewModel("Date", () =>
            {
                var newDate = Date;
                var originalDate = this.fixture.Date;

                var createdDateWithEditedTime = DateTimeHelper.CombineDateWithTime(newDate, originalDate);

                changes["Date"] = new ChangedValue(originalDate, createdDateWithEditedTime);

                this.fixture.Date = createdDateWithEditedTime;
            });

            // The key must match the property name "SelectedHomeTeam", while the log uses the
            // shorter "HomeTeam".
            ExecuteIfChangedInViewModel("SelectedHomeTeam", () =>
            {
                changes["HomeTeam"] = new ChangedValue(this.OriginalHomeTeam.Name, this.SelectedHomeTeam.Name);

                this.fixture.HomeTeam = this.SelectedHomeTeam;
            });

            ExecuteIfChangedInViewModel("SelectedAwayTeam", () =>
            {
                changes["AwayTeam"] = new ChangedValue(this.OriginalAwayTeam.Name, this.SelectedAwayTeam.Name);

                this.fixture.AwayTeam = this.SelectedAwayTeam;
            });

            // The old name is read from the fixture itself; the null checks let a stadium be set
            // or cleared when none was present.
            ExecuteIfChangedInViewModel("SelectedStadium", () =>
            {
                changes["Stadium"] = new ChangedValue(this.fixture.Stadium?.Name, this.SelectedStadium?.Name);

                this.fixture.Stadium = this.SelectedStadium;
            });

            // Goals can be saved only on a FixtureResult; on other fixtures a change is logged as
            // a warning and dropped, and the other changes still go through.
            ExecuteIfChangedInViewModel("HomeTeamGoals", () =>
            {
                if (this.fixture is not FixtureResult result)
                {
                    Norvatec.Framework.Logging.FmrteLogger.Logger.Warning("Trying to set a fixture result on a match that was not played yet");
                    return;
                }

                
                changes["HomeTeamGoals"] = new ChangedValue(result.HomeTeamGoals, this.HomeTeamGoals);

                // The cast keeps only the low byte unless overflow checking is on, so 130 would be
                // stored as -126 while the log shows 130.
                result.HomeTeamGoals = (sbyte)this.HomeTeamGoals;
            });

            ExecuteIfChangedInViewModel("AwayTeamGoals", () =>
            {
                if (this.fixture is not FixtureResult result)
                {
                    Norvatec.Framework.Logging.FmrteLogger.Logger.Warning("Trying to set a fixture result on a match that was not played yet");
                    return;
                }

                changes["AwayTeamGoals"] = new ChangedValue(result.AwayTeamGoals, this.AwayTeamGoals);

                result.AwayTeamGoals = (sbyte)this.AwayTeamGoals;
            });

            ExecuteIfChangedInViewModel("SubstitutionRulesType", () =>
            {
                // Stored in the log as enum names, which keeps the JSON readable.
                changes["SubstitutionRules"] = new ChangedValue(this.fixture.SubstitutionRules.ToString(), this.SubstitutionRulesType.ToString());

                this.fixture.SubstitutionRules = this.SubstitutionRulesType;
            });

            // Nothing is logged when nothing changed, yet the view is still reloaded below.
            if (changes.Any())
            {
                var serializedChanges = JsonConvert.SerializeObject(changes);
                // Uses the original team names, so the entry names the match as it was before this
                // save.
                FmrteLogger.Logger.Information($"Fixture Changed - ({Description} - {Date} - {OriginalHomeTeam?.Name} vs {OriginalAwayTeam?.Name} - {fixture.Competition?.Name}) - IngameDate: {fixture.GameContext.GameDate} - Changes: {serializedChanges}");
            }

            LoadView();
        }

        /// <summary>
        /// Uses the fixture's stored name rather than the Description property. With teams A and B
        /// and the name "Final" this gives "A vs B - Final"; an empty or blank name gives just "A
        /// vs B".
        /// </summary>
        private void UpdateFullDescription()
        {
            var name = this.fixture.FixtureName.FriendlyName;

            if (string.IsNullOrWhiteSpace(name))
            {
                FullDescription = $"{HomeTeamName} vs {AwayTeamName}";
                return;
            }

            FullDescription = $"{HomeTeamName} vs {AwayTeamName} - {name}";
        }

        /// <summary>
        /// Both teams are read before either is assigned. Going through the setters means the
        /// stadium rule applies: home A at S1 and away B at S2, with S1 selected, becomes home B
        /// with S2 selected.
        /// </summary>
        private void SwapTeams()
        {
            var originalSelectedHomeTeam = this.SelectedHomeTeam;
            var originalSelectedAwayTeam = this.SelectedAwayTeam;

            this.SelectedHomeTeam = originalSelectedAwayTeam;
            this.SelectedAwayTeam = originalSelectedHomeTeam;
        }

        /// <summary>
        /// Passes the current selection, which may be null, on to whatever handles item clicks
        /// through the event hub.
        /// </summary>
        private void OpenStadium()
        {
            ItemClickedEventHub.RaiseItemClicked(this, new ItemClickedEventArgs(this.SelectedStadium));
        }

        /// <summary>
        /// The dialog searches stadiums in the fixture's game context. The callback changes the
        /// selection only when the result is a Stadium, so any other result leaves the current
        /// choice as it was.
        /// </summary>
        private void ChangeStadium()
        {
            var viewModel = new SearchItemsViewModel(fixture.GameContext, SearchItemType.Stadiums)
            {
                Title = OptionsUIStrings.Get("/MainWindow/Stadium/Common/ChangeStadium/@Name"),
                Description = OptionsUIStrings.Get("/MainWindow/Stadium/Common/SearchStadiumMessage/@Name"),
            };

            DialogManager.Instance.ShowSearchItemsDialog(viewModel, (result) =>
            {
                if (result.Object is Stadium stadium)
                {
                    this.SelectedStadium = stadium;
                }
            }, null);
        }

        /// <summary>
        /// The original is the value taken at the last LoadView, which after a save is the saved
        /// team. The setter's stadium rule can still move the stadium here.
        /// </summary>
        private void ResetHomeTeam()
        {
            this.SelectedHomeTeam = this.OriginalHomeTeam;
        }

        private void ResetAwayTeam()
        {
            this.SelectedAwayTeam = this.OriginalAwayTeam;
        }

        private void ResetStadium()
        {
            this.SelectedStadium = this.OriginalStadium;
        }

        /// <summary>
        /// A home team with no stadium, or no home team at all, clears the selected stadium.
        /// </summary>
        private void UseHomeTeamStadium()
        {
            this.SelectedStadium = this.SelectedHomeTeam?.Stadium;
        }

    }
}
