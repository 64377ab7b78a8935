/*
 * Presents one cup stage for editing. LoadView builds a view model for each configured round and
 * restores or picks a selected round. Setting SelectedRound calls LoadFixtures, which rebuilds
 * that round's ties, the teams each tie may pick from, and the round's fixtures. Saving writes
 * round and tie edits back and then reloads the whole view. Each tie gets ValidateAllTies as a
 * callback, so it can check its team choices against the other ties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.CompetitionStagesSettings;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.Validations;
using Norvatec.Mvvm.ViewModels.Competitions.Stages.Cup;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages
{
  internal class CupStageViewModel : BaseStageViewModel
  {
    private ObservableCollection<StageRoundViewModel> availableRounds;
    private StageRoundViewModel selectedRound;
    private ObservableCollection<RoundTieViewModel> availableRoundsTies;
    private RoundTieViewModel selectedTie;

    internal CupStageViewModel(CupStage cupStage) : base(cupStage, false)
    {
    }

    public override bool HasRounds => true;

    public ObservableCollection<StageRoundViewModel> AvailableRounds {
      get => availableRounds;
      set => this.RaiseAndSetIfChanged(ref availableRounds, value);
    }

    public ObservableCollection<RoundTieViewModel> AvailableRoundsTies {
      get => availableRoundsTies;
      set => this.RaiseAndSetIfChanged(ref availableRoundsTies, value);
    }

    public StageRoundViewModel SelectedRound {
      get => selectedRound;
      set {
        this.RaiseAndSetIfChanged(ref selectedRound, value);
        // LoadFixtures runs on every assignment, even when the value is unchanged. When the value
        // is null, LoadFixtures clears the teams and fixtures instead of rebuilding them.
        LoadFixtures();
      }
    }

    public RoundTieViewModel SelectedTie {
      get => selectedTie;
      set => this.RaiseAndSetIfChanged(ref selectedTie, value);
    }

    internal override void LoadView()
    {
      StageRoundViewModel stageRoundViewModel = default;
      ingameDateWhenLoaded = Stage.GameContext.Today;
      CupStageSettings cupStageSettings = Stage?.StageSettings as CupStageSettings;
      // The previous selection is captured before AvailableRounds is replaced. The new round view
      // models are new instances, so the helper matches them by their Round, not by the view
      // model.
      stageRoundViewModel = SelectedRound;
      // This must be set before the selection helper runs, because the helper searches
      // UnfilteredFixtures for the first unplayed fixture.
      UnfilteredFixtures = Stage.Fixtures;
      // The stage settings must be CupStageSettings. Otherwise cupStageSettings is null and this
      // line throws.
      AvailableRounds = new ObservableCollection<StageRoundViewModel>(cupStageSettings.Rounds.Select(CreateRoundViewModel));
      // This assignment goes through the setter, so it also rebuilds ties and fixtures for the
      // chosen round.
      SelectedRound = KeepSelectedRoundOrChooseTheCurrentRoundBeingPlayed(stageRoundViewModel);
    }

    internal override void LoadFixtures()
    {
      if (SelectedRound != null) {
        CupStage cupStage = Stage as CupStage;
        List<TeamStageContainer> stageTeamsByIndex = Stage.TeamsByIndex;
        // RoundTies is indexed by position with the round's RoundIndex. Round index 2 therefore
        // reads RoundTies[2].
        List<RoundTie> roundTies = cupStage.RoundTies[(int)SelectedRound.Round.RoundIndex].Ties;
        // This gathers every team index used in the round, with duplicates removed. For example,
        // ties (1,4) and (2,3) give {1,2,3,4}.
        HashSet<int> teamIndexes = roundTies.SelectMany(x => new HashSet<int> { x.HomeTeamIndex, x.AwayTeamIndex }).ToHashSet();
        // This query is lazy. It is only enumerated when AvailableTeams is built below.
        IEnumerable<Team> availableTeams = stageTeamsByIndex
                                          .Where(x => teamIndexes.Contains(x.Index) && x.Team != null)
                                          .Select(x => x.Team);
        // For cup fixtures, RoundNumberOrMatchNumber is compared against the round index. The
        // round's fixtures are then put in date order.
        List<Fixture> selectedRoundFixtures = UnfilteredFixtures
                                             .Where(x => x.RoundNumberOrMatchNumber == SelectedRound.Round.RoundIndex)
                                             .OrderBy(x => x.Date)
                                             .ToList();
        // Each tie yields two entries, home first and then away. An entry holds the team at that
        // index (null if no container matches) and the index of the previous-round tie that feeds
        // that slot. The list is shared by all ties as their pick list.
        List<RoundTieTeamSelectionViewModel> tiesSelectableTeams = roundTies.SelectMany(tie => {
                                                                              short homeTeamIndex = tie.HomeTeamIndex;
                                                                              short awayTeamIndex = tie.AwayTeamIndex;
                                                                              List<RoundTieTeamSelectionViewModel> result = new List<RoundTieTeamSelectionViewModel>();
                                                                              TeamStageContainer teamStageContainer = stageTeamsByIndex.FirstOrDefault(x => x.Index == homeTeamIndex);
                                                                              result.Add(new RoundTieTeamSelectionViewModel(teamStageContainer?.Team, homeTeamIndex, tie.HomeTeamFromLastRoundTieIndex));
                                                                              TeamStageContainer teamStageContainer2 = stageTeamsByIndex.FirstOrDefault(x => x.Index == awayTeamIndex);
                                                                              result.Add(new RoundTieTeamSelectionViewModel(teamStageContainer2?.Team, awayTeamIndex, tie.AwayTeamFromLastRoundTieIndex));
                                                                              return result;
                                                                            })
                                                                            .Where(x => x.HasValidTeamOrPreviousRoundIndexes())
                                                                            .OrderBy(x => x.FriendlyName)
                                                                            .ToList();
        // The index passed in is the tie's position in roundTies before filtering, so it stays
        // aligned with RoundTies. Ties whose original home or away team is null are left out.
        List<RoundTieViewModel> list = roundTies.Select((tie, index) =>
                                                          new RoundTieViewModel(selectedRound?.Name, StageName, cupStage, tie, index, tiesSelectableTeams, ValidateAllTies,
                                                                                selectedRoundFixtures))
                                                .Where(vm => vm.OriginalHomeTeam != null && vm.OriginalAwayTeam != null)
                                                .ToList();
        AvailableRoundsTies = new ObservableCollection<RoundTieViewModel>(list);
        AvailableTeams = new ObservableCollection<Team>(availableTeams);
        List<FixtureItemViewModel> fixtureItems = selectedRoundFixtures.Select(x => new FixtureItemViewModel(x, AvailableTeams, false)).ToList();
        Fixtures = new ObservableCollection<FixtureItemViewModel>(fixtureItems);
        // The earlier selection is kept when a matching item is in the rebuilt list. Otherwise the
        // first fixture is chosen, or null if the round has no fixtures.
        FixtureItemViewModel fixtureItemViewModel = Fixtures.FirstOrDefault(x => x == SelectedFixture) ?? Fixtures.FirstOrDefault();
        SelectedFixture = fixtureItemViewModel;
        // The same rule as above is applied to the selected tie.
        RoundTieViewModel roundTieViewModel = AvailableRoundsTies.FirstOrDefault(x => x == SelectedTie) ?? AvailableRoundsTies.FirstOrDefault();
        SelectedTie = roundTieViewModel;
        return;
      }
      // With no round selected, existing collections are cleared in place. AvailableRoundsTies is
      // left untouched.
      ObservableCollection<Team> currentTeams = AvailableTeams;
      if (currentTeams != null) {
        currentTeams.Clear();
      }
      ObservableCollection<FixtureItemViewModel> fixtures = Fixtures;
      if (fixtures == null) {
        return;
      }
      fixtures.Clear();
    }

    protected override void DoSaveChanges()
    {
      // The base stage is saved first. Then rounds are saved, then ties against the selected
      // round's fixtures. Finally LoadView rebuilds everything from the saved state, keeping the
      // current round.
      base.DoSaveChanges();
      foreach (StageRoundViewModel stageRoundViewModel in AvailableRounds)
        stageRoundViewModel.SaveViewChanges();
      // The query is lazy and reads SelectedRound when the ties enumerate it, so a round must be
      // selected at that point.
      IEnumerable<Fixture> selectedRoundFixtures = GetSelectedRoundFixtures();
      foreach (RoundTieViewModel availableRoundsTy in AvailableRoundsTies)
        availableRoundsTy.SaveViewChanges(selectedRoundFixtures);
      LoadView();
    }

    protected override List<ValidationResult> GetValidationResults()
    {
      List<ValidationResult> validationResults = base.GetValidationResults();
      IEnumerable<Fixture> roundFixtures = GetSelectedRoundFixtures();
      // Every tie is validated against the same set of fixtures for the selected round.
      List<ValidationResult> list = AvailableRoundsTies.SelectMany(x => x.GetValidationResults(roundFixtures)).ToList();
      validationResults.AddRange(list);
      return validationResults;
    }

    /// <summary>
    /// A home conflict means another tie uses this tie's home team in either slot, and the same
    /// holds for the away team. For example, if tie A is X v Y and tie B is Z v X, then B's game
    /// number is reported as a home-team conflict for A. The result is (true, empty) when no
    /// conflicts exist; otherwise it is false with one message line for each conflicting side.
    /// </summary>
    private (bool valid, string errors) ValidateAllTies(RoundTieViewModel tie)
    {
      // Reference inequality leaves the tie being checked out of its own comparison.
      IEnumerable<RoundTieViewModel> otherTies = AvailableRoundsTies.Where(otherTie => otherTie != tie);
      IEnumerable<RoundTieViewModel> otherPlaces =
          otherTies.Where(otherTie => otherTie.SelectedHomeTeam.Equals(tie.SelectedHomeTeam) ||
                                      otherTie.SelectedAwayTeam.Equals(tie.SelectedHomeTeam));
      IEnumerable<RoundTieViewModel> otherPlaces2 =
          otherTies.Where(otherTie => otherTie.SelectedAwayTeam.Equals(tie.SelectedAwayTeam) ||
                                      otherTie.SelectedHomeTeam.Equals(tie.SelectedAwayTeam));
      // Both queries are deferred and are evaluated again at each Any and Select below.
      if (!otherPlaces.Any() && !otherPlaces2.Any()) {
        return (true, string.Empty);
      }
      StringBuilder stringBuilder = new StringBuilder();
      if (otherPlaces.Any()) {
        string text = Translator.GetTranslatedString("Ties/SelectedHomeTeamAlreadyInUse",
                                                     "The selected home team is being used as home or away team on the following games:", true);
        string value = ", ";
        IEnumerable<int> values = otherPlaces.Select(x => x.GameNumber);
        string value2 = string.Join(value, values);
        stringBuilder.AppendLine(text + " " + value2);
      }
      if (otherPlaces2.Any()) {
        string text2 = Translator.GetTranslatedString("Ties/SelectedAwayTeamAlreadyInUse",
                                                      "The selected away team is being used as home or away team on the following games:", true);
        string value3 = ", ";
        IEnumerable<int> values2 = otherPlaces2.Select(x => x.GameNumber);
        string value4 = string.Join(value3, values2);
        stringBuilder.AppendLine(text2 + " " + value4);
      }
      return (false, stringBuilder.ToString());
    }

    /// <summary>
    /// Selection order: the round that matches the previous selection's Round; otherwise the round
    /// of the first unplayed fixture; otherwise the first round. The result is null only when there
    /// are no rounds.
    /// </summary>
    private StageRoundViewModel KeepSelectedRoundOrChooseTheCurrentRoundBeingPlayed(StageRoundViewModel previousSelectedRound)
    {
      StageRoundViewModel stageRoundViewModel = AvailableRounds.FirstOrDefault(x => x.Round == previousSelectedRound?.Round);
      if (stageRoundViewModel != null) {
        return stageRoundViewModel;
      }
      // "First" here follows the stage's fixture order, not dates. Any fixture that is not a
      // FixtureResult counts as unplayed.
      Fixture firstUnplayedFixtured = UnfilteredFixtures.FirstOrDefault(x => !(x is FixtureResult));
      if (firstUnplayedFixtured == null)
      {
        return AvailableRounds.FirstOrDefault();
      }
      // If the unplayed fixture's round number matches no configured round, the first round is
      // used.
      StageRoundViewModel stageRoundViewModel2 = AvailableRounds.FirstOrDefault(round => round.Round.RoundIndex == firstUnplayedFixtured.RoundNumberOrMatchNumber);
      if (stageRoundViewModel2 == null) {
        stageRoundViewModel2 = AvailableRounds.FirstOrDefault();
      }
      return stageRoundViewModel2;
    }

    private IEnumerable<Fixture> GetSelectedRoundFixtures()
    {
      // Unlike LoadFixtures, this reads Stage.Fixtures directly and does not sort by date.
      return from x in Stage.Fixtures
             where x.RoundNumberOrMatchNumber == SelectedRound.Round.RoundIndex
             select x;
    }

    private StageRoundViewModel CreateRoundViewModel(StageRound round)
    {
      return new StageRoundViewModel(Stage, round);
    }
  }
}
