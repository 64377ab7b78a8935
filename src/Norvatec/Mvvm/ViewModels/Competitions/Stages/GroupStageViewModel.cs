/*
 * Drives the group-stage view of a competition: it lists the stage's groups, shows the selected
 * group's teams and fixtures, and lets the user move two teams between groups. LoadView rebuilds
 * the group list and reselects a group, and setting SelectedGroup in turn calls LoadFixtures to
 * rebuild the team and fixture collections. Setting SwapTeamA or SwapTeamB re-evaluates
 * CanSwapTeams and rewrites the explanatory text. SwapTeams finds each team's group, validates a
 * swap command and runs it either directly or after warnings are accepted, then reloads the
 * fixtures so the lists reflect the new group membership.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Concurrency;
using System.Windows.Input;
using System;
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.Validations;
using Serilog;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages
{
    internal class GroupStageViewModel : BaseStageViewModel
    {
        private CompetitionStageNameViewModel selectedGroup;
        private ObservableCollection<CompetitionStageNameViewModel> availableGroups;
        private ObservableCollection<Team> otherGroupsTeams;
        private Team swapTeamA;
        private Team swapTeamB;
        private bool canSwapTeams;

        private bool showSwapTeamsWarning;
        private string swapTeamsDescription;

        internal GroupStageViewModel(GroupStage groupStage)
            : base(groupStage, false)
        {
            SwapTeamsCommand = new RelayCommand(SwapTeams, true);
        }

        public ICommand SwapTeamsCommand { get; set; }

        public bool ShowSwapTeamsWarning
        {
            get => showSwapTeamsWarning;
            private set => RaiseAndSetIfChanged(ref showSwapTeamsWarning, value);
        }

        public override bool HasGroups => true;

        public bool CanSwapTeams
        {
            get => canSwapTeams;
            set => RaiseAndSetIfChanged(ref canSwapTeams, value);
        }

        public string SwapTeamsDescription
        {
            get => swapTeamsDescription;
            set => RaiseAndSetIfChanged(ref swapTeamsDescription, value);
        }

        public string ShowSwapTeamsDescription
        {
            get => swapTeamsDescription;
            set => RaiseAndSetIfChanged(ref swapTeamsDescription, value);
        }

        public ObservableCollection<CompetitionStageNameViewModel> AvailableGroups
        {
            get => availableGroups;
            set => RaiseAndSetIfChanged(ref availableGroups, value);
        }

        public ObservableCollection<Team> OtherGroupsTeams
        {
            get => otherGroupsTeams;
            set => RaiseAndSetIfChanged(ref otherGroupsTeams, value);
        }

        public Team SwapTeamA
        {
            get => swapTeamA;
            set
            {
                RaiseAndSetIfChanged(ref swapTeamA, value);
                // Runs after every assignment, so CanSwapTeams and the description always match
                // the current pair of teams.
                UpdateSwapTeamsStatus();
            }
        }

        public Team SwapTeamB
        {
            get => swapTeamB;
            set
            {
                RaiseAndSetIfChanged(ref swapTeamB, value);
                UpdateSwapTeamsStatus();
            }
        }

        public CompetitionStageNameViewModel SelectedGroup
        {
            get => selectedGroup;
            set
            {
                RaiseAndSetIfChanged(ref selectedGroup, value);
                // LoadFixtures runs on every assignment, including one with an unchanged value, so
                // reassigning the same group still rebuilds its lists.
                LoadFixtures();
            }
        }
        
        internal override void LoadView()
        {
            var groupStage = Stage as GroupStage;
            // Records the in-game date at the moment the view was loaded.
            ingameDateWhenLoaded = Stage.GameContext.InGameDate;
            UnfilteredFixtures = Stage.Fixtures;
            // The group view models are new instances on each load, so the previous selection
            // below is matched by its Stage rather than by the view model object itself.
            AvailableGroups = new ObservableCollection<CompetitionStageNameViewModel>(
                groupStage.Groups.Select(x => new CompetitionStageNameViewModel(x, false)));
            var previousSelectedGroup = SelectedGroup;
            // If the previously selected group's stage is still present it is selected again;
            // otherwise the first group is selected, or null when the stage has no groups.
            SelectedGroup = AvailableGroups.FirstOrDefault(x => x.Stage == previousSelectedGroup?.Stage)
                            ?? AvailableGroups.FirstOrDefault();
        }

        internal override void LoadFixtures()
        {
            if (SelectedGroup != null)
            {
                AvailableTeams = new ObservableCollection<Team>(SelectedGroup.Stage.Teams);

                // Every stage team not in the selected group; Except also drops duplicate entries.
                OtherGroupsTeams = new ObservableCollection<Team>(Stage.Teams.Except(AvailableTeams));
                
                // Fixtures are wrapped for display and ordered by date, earliest first.
                var fixtures =
                    SelectedGroup.Stage.Fixtures.Select(x => new FixtureItemViewModel(x, AvailableTeams, true))
                        .OrderBy(x => x.Date)
                        .ToList();

                Fixtures = new ObservableCollection<FixtureItemViewModel>(fixtures);

                // Fixture items were just rebuilt, so the previous selection is found again by its
                // Description; otherwise the first fixture is selected, or null when the list is
                // empty.
                SelectedFixture = Fixtures.FirstOrDefault(x => x.Description == SelectedFixture?.Description)
                                  ?? Fixtures.FirstOrDefault();
            }
            else
            {
                // The collections may not exist yet if no group has ever been loaded, hence the
                // null-conditional calls.
                AvailableTeams?.Clear();
                Fixtures?.Clear();
                OtherGroupsTeams?.Clear();
            }
        }

        private void UpdateSwapTeamsStatus()
        {
            if (SwapTeamA != null && SwapTeamB != null)
            {
                // Picking the same team twice leaves the swap disabled.
                CanSwapTeams = SwapTeamA != SwapTeamB;
            }
            else
            {
                CanSwapTeams = false;
            }
            
            UpdateSwapTeamsDescription();
        }

        private void UpdateSwapTeamsDescription()
        {
            // With either team missing, the description is cleared and the warning hidden.
            if (SwapTeamA == null || SwapTeamB == null)
            {
                SwapTeamsDescription = string.Empty;
                ShowSwapTeamsWarning = false;
                return;
            }
            // Team B's group is looked up across all groups of the stage, while team A's group
            // name is taken from the currently selected group.
            var teamBGroup = (Stage as GroupStage).Groups.FirstOrDefault(x => x.Teams.Any(team => team == SwapTeamB));
            var teamAGroupName = SelectedGroup.StageName;
            // Falls back to the text "Group" when the group has no configured stage name.
            var teamBGroupName = teamBGroup.StageSettings?.StageName?.Name ?? "Group";
            // Localized template with an English default; each placeholder is replaced with a team
            // or group name.
            var settingsDesc = I18N.GetString("SwapTeams/PressSwapButton", 
                "Press the 'Swap teams' button to move '###TEAM_A###' to '###TEAM_B_GROUP###' and '###TEAM_B###' to '###TEAM_A_GROUP###'",
                useDefault: true)
                .Replace("###TEAM_A###", SwapTeamA.Name)
                .Replace("###TEAM_B###", SwapTeamB.Name)
                .Replace("###TEAM_A_GROUP###", teamAGroupName)
                .Replace("###TEAM_B_GROUP###", teamBGroupName);

            var fixturesDesc = I18N.GetString("SwapTeams/GroupsFixturesWillBeUpdated", 
                "'###TEAM_A_GROUP###' and '###TEAM_B_GROUP###' fixtures will be updated automatically.",
                useDefault: true)
                .Replace("###TEAM_A_GROUP###", teamAGroupName)
                .Replace("###TEAM_B_GROUP###", teamBGroupName);
            // The two messages are shown as two lines: the action first, then the note about
            // fixtures.
            SwapTeamsDescription = $"{settingsDesc}{Environment.NewLine}{fixturesDesc}";
            
            ShowSwapTeamsWarning = true;
        }

        private void SwapTeams()
        {
            if (swapTeamA == null || swapTeamB == null)
            {
                return;
            }

            List<ValidationResult> validationResults;

            // Each team's group is found by membership among the listed groups; null if neither
            // group contains it.
            var groupTeamA = availableGroups.FirstOrDefault(x => x.Stage.Teams.Contains(swapTeamA))?.Stage;
            var groupTeamB = availableGroups.FirstOrDefault(x => x.Stage.Teams.Contains(swapTeamB))?.Stage;

            var command = new SwapTeamsDifferentGroupsCommand(swapTeamA, groupTeamA, swapTeamB, groupTeamB);
            validationResults = command.Validate();
            // Both the success path and the accepted-warning path execute the swap and then reload
            // the fixtures; the warning path also logs the accepted warning text.
            ShowValidationMessagesAndOrExecuteAction(validationResults,
                () =>
                {
                    command.Execute();

                    LoadFixtures();
                },
                (warningMessage) =>
                {
                    Log.Information($"Saving Group Stage ({StageName}) changes despite warnings: {warningMessage}");

                    command.Execute();

                    LoadFixtures();
                });
        }
    }
}
