/*
 * View model for editing one tie of a cup round: it lets the user pick a home and an away team
 * from a list of selections, checks that choice, and writes it back to the tie and to the round's
 * fixtures for that tie. LoadView finds the selections that match the tie's stored indices and
 * keeps them as the originals and the current choice. It also counts the played fixtures between
 * those original teams. Each time a team is set, UpdateValidationStatus runs, and it asks a
 * callback for checks against the other ties. SaveViewChanges writes the changed indices to the
 * tie, then updates and logs the fixtures, then calls LoadView so the saved teams become the new
 * originals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Norvatec.Framework;
using Norvatec.Framework.Extensions;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.Logging;
using Norvatec.Framework.Validations;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages.Cup;

internal partial class RoundTieViewModel : ViewModel
{
    private readonly string roundName;
    private readonly string stageName;
    private readonly RoundTie tie;
    private readonly CupStage stage;
    /// <summary>
    /// Called with this view model only after the local checks pass. A false result puts its
    /// message into ErrorMessage.
    /// </summary>
    private readonly Func<RoundTieViewModel, (bool Valid, string ErrorMessage)> otherTiesValidator;

    private RoundTieTeamSelectionViewModel selectedHomeTeam;
    private RoundTieTeamSelectionViewModel selectedAwayTeam;
    private List<RoundTieTeamSelectionViewModel> availableTeamsSelection;
    private string errorMessage;
    private bool isValid;
    /// <summary>
    /// While this is true, UpdateValidationStatus reports valid with no error and skips the
    /// callback, so the setters that LoadView runs never show errors mid-load.
    /// </summary>
    private bool isLoading;
    private bool hasGamesPlayed;
    /// <summary>
    /// Set in LoadView before HasGamesPlayed, because that setter puts this count into its warning
    /// text.
    /// </summary>
    private int numberOfGamesPlayed;

    internal RoundTieViewModel(
        string roundName,
        string stageName,
        CupStage stage,
        RoundTie tie,
        int gameIndex,
        List<RoundTieTeamSelectionViewModel> availableTeamsSelection,
        Func<RoundTieViewModel, (bool Valid, string ErrorMessage)> otherTiesValidator,
        List<Fixture> roundFixtures) : base(true)
    {
        // Valid and ErrorMessage are put into changedPropertiesToIgnore, while the two team
        // selections are what SaveViewChanges checks with ExecuteIfChangedInViewModel.
        changedPropertiesToIgnore.Add(nameof(ErrorMessage));
        changedPropertiesToIgnore.Add(nameof(Valid));
        this.roundName = roundName;
        this.stageName = stageName;
        this.stage = stage;
        this.tie = tie;
        // Stored one-based for messages and logs, so gameIndex 0 is shown as game 1.
        GameNumber = gameIndex + 1;
        AvailableTeamsSelection = availableTeamsSelection;
        this.otherTiesValidator = otherTiesValidator;

        // Restores the selection LoadView found. Going through the setter runs validation again
        // and updates HomeTeamChanged.
        ResetHomeTeamCommand = new AsyncAwaitBestPractices.MVVM.AsyncCommand(() =>
        {
            SelectedHomeTeam = OriginalHomeTeam;
            return Task.CompletedTask;
        });

        ResetAwayTeamCommand = new AsyncAwaitBestPractices.MVVM.AsyncCommand(() =>
        {
            SelectedAwayTeam = OriginalAwayTeam;
            return Task.CompletedTask;
        });

        // Each assignment runs validation. After the first one both sides hold the same selection,
        // which briefly gives the "cannot be the same" error. The second assignment then sets the
        // final status.
        SwapTeamsOrderCommand = new AsyncAwaitBestPractices.MVVM.AsyncCommand(() =>
        {
            var aux = SelectedHomeTeam;
            SelectedHomeTeam = SelectedAwayTeam;
            SelectedAwayTeam = aux;
            return Task.CompletedTask;
        });
        
        // Runs last so the commands and the validator callback are already set when the setters
        // inside LoadView fire.
        LoadView(roundFixtures);
    }

    public System.Windows.Input.ICommand ResetHomeTeamCommand { get; private set; }

    public System.Windows.Input.ICommand ResetAwayTeamCommand { get; private set; }

    public System.Windows.Input.ICommand SwapTeamsOrderCommand { get; private set; }

    public int GameNumber { get; private set; }

    [PublicAPI]
    internal RoundTie RoundTie => tie;

    public RoundTieTeamSelectionViewModel SelectedHomeTeam
    {
        get => selectedHomeTeam;
        set
        {
            // Validation runs after the field is stored, so the checks see the new value.
            // HomeTeamChanged is computed, so it gets its own notification.
            RaiseAndSetIfChanged(ref selectedHomeTeam, value);
            UpdateValidationStatus();
            RaisePropertyChanged(nameof(HomeTeamChanged));
        }
    }

    public RoundTieTeamSelectionViewModel SelectedAwayTeam
    {
        get => selectedAwayTeam;
        set
        {
            RaiseAndSetIfChanged(ref selectedAwayTeam, value);
            UpdateValidationStatus();
            RaisePropertyChanged(nameof(AwayTeamChanged));
        }
    }

    public List<RoundTieTeamSelectionViewModel> AvailableTeamsSelection
    {
        get => availableTeamsSelection;
        private set => RaiseAndSetIfChanged(ref availableTeamsSelection, value);
    }

    public RoundTieTeamSelectionViewModel OriginalHomeTeam { get; private set; }

    public RoundTieTeamSelectionViewModel OriginalAwayTeam { get; private set; }

    /// <summary>
    /// Compares the loaded selection with the current one using the != operator. The reset command
    /// makes it false again.
    /// </summary>
    public bool HomeTeamChanged => OriginalHomeTeam != SelectedHomeTeam;

    public bool AwayTeamChanged => OriginalAwayTeam != SelectedAwayTeam;

    public bool HasGamesPlayed
    {
        get => hasGamesPlayed;
        set
        {
            RaiseAndSetIfChanged(ref hasGamesPlayed, value);

            // The warning is cleared first, so a false value always leaves an empty string. For
            // example, with 2 played games the text becomes "'2' game(s) have been played in this
            // tie." followed by a newline and the note that changing teams might have no effect.
            HasGamesPlayedWarning = string.Empty;
            if (!value)
            {
                return;
            }

            var playedGames = Translations.Get("Ties/TieHasGamesPlayed", "'##PLAYED_GAMES##' game(s) have been played in this tie.", true).Replace("##PLAYED_GAMES##",
                numberOfGamesPlayed.ToString());
            var warning = Translations.Get("Ties/ChangingTeamsMightHaveNoEffect", "Changing teams might have no effect if the winner/loser team has already been defined.", true);

            HasGamesPlayedWarning = playedGames + Environment.NewLine + warning;
        }
    }

    public string HasGamesPlayedWarning { get; private set; }

    public bool Valid
    {
        get => isValid;
        private set => RaiseAndSetIfChanged(ref isValid, value);
    }

    public string ErrorMessage
    {
        get => errorMessage;
        private set => RaiseAndSetIfChanged(ref errorMessage, value);
    }

    internal void LoadView(IEnumerable<Fixture> roundFixtures)
    {
        try
        {
            short? homeTeamIndex = tie.HomeTeamIndex;
            short? homeTeamFromLastRoundTieIndex = tie.HomeTeamFromLastRoundTieIndex;
            short? awayTeamIndex = tie.AwayTeamIndex;
            short? awayTeamFromLastRoundTieIndex = tie.AwayTeamFromLastRoundTieIndex;
            isLoading = true;
            // A selection counts as the original only if both TeamIndex and
            // TeamFromLastRoundTieIndex equal the tie's values. If nothing matches, the original
            // is null.
            OriginalHomeTeam = AvailableTeamsSelection.FirstOrDefault(x => x.TeamIndex == homeTeamIndex && x.TeamFromLastRoundTieIndex == homeTeamFromLastRoundTieIndex);
            OriginalAwayTeam = AvailableTeamsSelection.FirstOrDefault(x => x.TeamIndex == awayTeamIndex && x.TeamFromLastRoundTieIndex == awayTeamFromLastRoundTieIndex);

            // When both originals are real teams, selections without a Team are taken out of the
            // list, so only real teams can be picked. This runs before the setters below, and the
            // originals stay in the filtered list because they have a Team.
            if (OriginalHomeTeam?.Team != null && OriginalAwayTeam?.Team != null)
            {
                AvailableTeamsSelection = AvailableTeamsSelection.Where(x => x.Team != null).ToList();
            }

            // isLoading is still true here, so these setters mark the tie valid without calling
            // the callback.
            SelectedHomeTeam = OriginalHomeTeam;
            SelectedAwayTeam = OriginalAwayTeam;

            // Only fixtures that are FixtureResult instances count as played. The fixtures are
            // matched on the original teams.
            numberOfGamesPlayed = GetTieFixtures(roundFixtures)
                .Count(x => x is FixtureResult);

            // Called after the selections are set, so the values just loaded are not later taken
            // for user edits.
            ResetChangedProperties();
            HasGamesPlayed = numberOfGamesPlayed > 0;
        }
        finally
        {
            // The finally block clears isLoading even if a lookup above throws, so later
            // validation is not stuck in the always-valid state.
            isLoading = false;
        }
    }

    internal void SaveViewChanges(IEnumerable<Fixture> roundFixtures)
    {
        // Keyed by field name, holding (original, changed) pairs. It is serialized to JSON for the
        // log only when at least one side changed.
        var changes = new Dictionary<string, (object Original, object Changed)>();

        // Records the old tie values first, then overwrites them. The indices are cast to short
        // because that is how the tie stores them.
        void ForceHomeTeamOnSave()
        {
            changes["HomeTeam"] = (tie.HomeTeamIndex, SelectedHomeTeam.TeamIndex);
            changes["HomeTeamName"] = (OriginalHomeTeam?.Team?.Name, SelectedHomeTeam?.Team?.Name);
            changes["HomeTeamFromLastRoundTieIndex"] = (tie.HomeTeamFromLastRoundTieIndex, SelectedHomeTeam.TeamFromLastRoundTieIndex);
            tie.HomeTeamIndex = (short) SelectedHomeTeam.TeamIndex;
            tie.HomeTeamFromLastRoundTieIndex = (short) SelectedHomeTeam.TeamFromLastRoundTieIndex;
        }

        void ForceAwayTeamOnSave()
        {
            changes["AwayTeam"] = (tie.AwayTeamIndex, SelectedAwayTeam.TeamIndex);
            changes["AwayTeamName"] = (OriginalAwayTeam?.Team?.Name, SelectedAwayTeam?.Team?.Name);
            changes["AwayTeamFromLastRoundTieIndex"] = (tie.AwayTeamFromLastRoundTieIndex, SelectedAwayTeam.TeamFromLastRoundTieIndex);
            tie.AwayTeamIndex = (short) SelectedAwayTeam.TeamIndex;
            tie.AwayTeamFromLastRoundTieIndex = (short) SelectedAwayTeam.TeamFromLastRoundTieIndex;
        }

        this.ExecuteIfChangedInViewModel(nameof(SelectedHomeTeam), ForceHomeTeamOnSave);
        this.ExecuteIfChangedInViewModel(nameof(SelectedAwayTeam), ForceAwayTeamOnSave);

        // Must run before LoadView. GetTieFixtures matches on OriginalHomeTeam and
        // OriginalAwayTeam, and once LoadView reloads them from the updated tie, the old fixtures
        // would no longer match.
        UpdateTieFixtures(roundFixtures);

        if (changes.Any())
        {
            var serializedChanges = JsonConvert.SerializeObject(changes);
            AppLogger.Logger.Information($"Round Tie Changed ({GetTieDescription()}) - IngameDate: {tie.GameContext.IngameDate} - Changes: {serializedChanges}");
        }

        // Reloading makes the saved teams the originals, counts played games again and sets the
        // tracked changes back to empty.
        LoadView(roundFixtures);
    }

    /// <summary>
    /// Always returns three results in a fixed order: the blocking error, the played-games warning
    /// and the game-day warning. Each is OkResult when there is nothing to report.
    /// </summary>
    public List<ValidationResult> GetValidationResults(IEnumerable<Fixture> roundFixtures)
    {
        var results = new List<ValidationResult>
        {
            GetTieValidationStatus(),
            GetTieFixturesValidationWarning(roundFixtures),
            ValidateIfTieIsBeingEditedOnGameDay(roundFixtures)
        };

        return results;
    }

    /// <summary>
    /// Warns only when a real team is replaced by another real team and one of the tie's fixtures
    /// falls on the same calendar day as the current in-game date.
    /// </summary>
    private ValidationResult ValidateIfTieIsBeingEditedOnGameDay(IEnumerable<Fixture> roundFixtures)
    {
        var origHomeTeam = OriginalHomeTeam?.Team;
        var origAwayTeam = OriginalAwayTeam?.Team;
        var homeTeam = SelectedHomeTeam?.Team;
        var awayTeam = SelectedAwayTeam?.Team;

        // A change from a placeholder or to a placeholder does not count. For example, a null
        // original with team A selected gives false.
        var homeTeamChanged = origHomeTeam != homeTeam && origHomeTeam != null && homeTeam != null;
        var awayTeamChanged = origAwayTeam != awayTeam && origAwayTeam != null && awayTeam != null;

        if (!(homeTeamChanged || awayTeamChanged))
        {
            return ValidationResult.OkResult;
        }

        var ingameDate = tie.GameContext.IngameDate;
        var isInGameDay = GetTieFixtures(roundFixtures)
            .Where(x => DatesAreOnSameDay(x.Date, ingameDate))
            .ToList();

        if (!isInGameDay.Any())
        {
            return ValidationResult.OkResult;
        }

        var bufferBuilder = new StringBuilder();
        var gameStr = Translations.Get("Ties/GameNumber", "Game", true);
        var editedOnGameDayWarning =
            Translations.Get("Ties/EditedTieWillBePlayedCurrentGameday", "You changed the home/away team on a tie that will be played in the current game day.", true);
        var triedToEditFewDaysBefore = Translations.Get("Ties/TryToEditTiesFewDaysBeforeAnyOfItsGames", "This might work, but we advise you to edit a tie a few days before any of its games.", true);
        editedOnGameDayWarning = editedOnGameDayWarning + Environment.NewLine + triedToEditFewDaysBefore;
        
        bufferBuilder.Append(gameStr);
        bufferBuilder.Append(": ");
        bufferBuilder.Append(GameNumber);
        bufferBuilder.Append(" - ");
        bufferBuilder.Append(editedOnGameDayWarning);

        return new ValidationResult(bufferBuilder.ToString(), ValidationResultType.Warning);
    }

    /// <summary>
    /// Compares only year, month and day, so two times on the same date match whatever their time
    /// of day.
    /// </summary>
    private static bool DatesAreOnSameDay(DateTime source, DateTime dest)
    {
        return source.Year == dest.Year &&
               source.Month == dest.Month &&
               source.Day == dest.Day;
    }

    private ValidationResult GetTieValidationStatus()
    {
        // Validation runs again here, so the result reflects the current selections and the other
        // ties even if nothing was set since the last check.
        UpdateValidationStatus();
        if (!Valid)
        {
            var bufferBuilder = new StringBuilder();
            bufferBuilder.Append("Game: ");
            bufferBuilder.Append(GameNumber);
            bufferBuilder.Append(" - ");
            bufferBuilder.Append(ErrorMessage);

            return new ValidationResult(bufferBuilder.ToString(), ValidationResultType.Error);
        }

        return ValidationResult.OkResult;
    }

    private ValidationResult GetTieFixturesValidationWarning(IEnumerable<Fixture> roundFixtures)
    {
        // Only played fixtures (FixtureResult) matter here. Their count goes into the message, so
        // 3 played games gives "...already '3' games played."
        var tieFixtures = GetTieFixtures(roundFixtures).Where(fixture => fixture is FixtureResult).ToList();
        if (!tieFixtures.Any())
        {
            return ValidationResult.OkResult;
        }

        var origHomeTeam = OriginalHomeTeam?.Team;
        var origAwayTeam = OriginalAwayTeam?.Team;
        var homeTeam = SelectedHomeTeam?.Team;
        var awayTeam = SelectedAwayTeam?.Team;

        var homeTeamChanged = origHomeTeam != homeTeam && origHomeTeam != null && homeTeam != null;
        var awayTeamChanged = origAwayTeam != awayTeam && origAwayTeam != null && awayTeam != null;

        if (!(homeTeamChanged || awayTeamChanged))
        {
            return ValidationResult.OkResult;
        }

        var bufferBuilder = new StringBuilder();
        var gameStr = Translations.Get("Ties/GameNumber", "Game", true);
        var warning = Translations.Get("Ties/TieWithGamesAlreadyPlayed", "You changed the home/away team on a tie that had already '##PLAYED_GAMES##' games played.", true);
        warning = warning.Replace("##PLAYED_GAMES##", tieFixtures.Count().ToString());
        var warningSuffix =
            Translations.Get("Ties/ChangingTeamsMightHaveNoEffect", "Changing teams might have no effect if the winner/loser team has already been defined.", true);
        warning = warning + Environment.NewLine + warningSuffix;
        
        bufferBuilder.Append(gameStr);
        bufferBuilder.Append(": ");
        bufferBuilder.Append(GameNumber);
        bufferBuilder.Append(" - ");
        bufferBuilder.Append(warning);

        return new ValidationResult(bufferBuilder.ToString(), ValidationResultType.Warning);
    }

    /// <summary>
    /// Checks run in this order: loading, missing selection, change in the number of real teams,
    /// same team on both sides, then the callback for the other ties. The first failure sets the
    /// message and stops.
    /// </summary>
    private void UpdateValidationStatus()
    {
        if (isLoading)
        {
            ErrorMessage = string.Empty;
            Valid = true;
            return;
        }

        if (SelectedHomeTeam is null || SelectedAwayTeam is null)
        {
            ErrorMessage = "Invalid Home or Away teams";
            Valid = false;
            return;
        }

        // A "real" team is a selection with a non-null Team. Example: original home is real and
        // original away is a placeholder, so the total is 1. Picking two real teams gives 2, and
        // the error becomes "cannot be '2', it must be: '1'".
        var totalRealTeams = CountNumberOfRealTeams(OriginalHomeTeam, OriginalAwayTeam);
        var currentNumberOfRealTeams = CountNumberOfRealTeams(SelectedHomeTeam, SelectedAwayTeam);
        string error;

        if (currentNumberOfRealTeams != totalRealTeams)
        {
            error = Translations.Get("Ties/NumberOfTeamsMustBeTheSame", "The number of teams cannot be '##CURRENT_NUMBER_TEAMS##', it must be: '##NUMBER_TEAMS##'", true).Replace("##CURRENT_NUMBER_TEAMS##", currentNumberOfRealTeams.ToString())
                .Replace("##NUMBER_TEAMS##", totalRealTeams.ToString());
            ErrorMessage = error;
            Valid = false;
            return;
        }

        if (totalRealTeams == currentNumberOfRealTeams)
        {
            // Equals is used on the selection view models to reject the same selection on both
            // sides.
            if (!SelectedHomeTeam.Equals(SelectedAwayTeam))
            {
                var (otherTiesValid, otherTiesError) = otherTiesValidator(this);
                if (otherTiesValid)
                {
                    ErrorMessage = string.Empty;
                    Valid = true;
                }
                else
                {
                    ErrorMessage = otherTiesError;
                    Valid = false;
                }
            }
            else
            {
                error = Translations.Get("Ties/TeamsCannotBeTheSame", "Home and Away team cannot be the same", true);
                ErrorMessage = error;
                Valid = false;
            }
        }
    }

    /// <summary>
    /// Returns 0, 1 or 2. A null selection counts the same as a selection with no Team.
    /// </summary>
    private int CountNumberOfRealTeams(RoundTieTeamSelectionViewModel home, RoundTieTeamSelectionViewModel away)
    {
        var totalRealTeams = 0;
        if (home?.Team != null)
        {
            totalRealTeams++;
        }

        if (away?.Team != null)
        {
            totalRealTeams++;
        }

        return totalRealTeams;
    }

    /// <summary>
    /// Builds the label used in the logs. The stage name is used only if it is not blank and does
    /// not already contain the competition name; otherwise stage.Type is used. Example: "Cup -
    /// Final Stage - Quarter-finals - 3".
    /// </summary>
    private string GetTieDescription()
    {
        var competitionName = this?.stage?.Competition?.Name;

        if (!string.IsNullOrWhiteSpace(stageName) && !stageName.Contains(competitionName))
        {
            return new StringBuilder().
                Append(competitionName).Append(" - ").
                Append(stageName).Append(" - ").
                Append(roundName).Append(" - ").
                Append(GameNumber).ToString();
        }

        return new StringBuilder().
            Append(competitionName).Append(" - ").
            Append(stage.Type).Append(" - ").
            Append(roundName).Append(" - ").
            Append(GameNumber).ToString();
    }

    /// <summary>
    /// Does something only for a real-to-real team change, in line with the validation warnings.
    /// Each fixture between the original teams gets the new home and away teams, and its stadium is
    /// re-checked against the home team.
    /// </summary>
    private void UpdateTieFixtures(IEnumerable<Fixture> roundFixtures)
    {
        Stadium origStadium = default, newStadium = default;
        var modChanges = new Dictionary<string, (string Original, string Changed)>();

        var origHomeTeam = OriginalHomeTeam?.Team;
        var origAwayTeam = OriginalAwayTeam?.Team;
        var homeTeam = SelectedHomeTeam?.Team;
        var awayTeam = SelectedAwayTeam?.Team;

        var homeTeamChanged = origHomeTeam != homeTeam && origHomeTeam != null && homeTeam != null;
        var awayTeamChanged = origAwayTeam != awayTeam && origAwayTeam != null && awayTeam != null;

        if (!(homeTeamChanged || awayTeamChanged))
        {
            return;
        }

        foreach (var tieFixture in GetTieFixtures(roundFixtures))
        {
            if (homeTeamChanged)
            {
                modChanges["HomeTeam"] = (origHomeTeam?.Name, homeTeam?.Name);

                tieFixture.HomeTeam = homeTeam;
                origStadium = tieFixture.Stadium;
                newStadium = tieFixture.UpdateStadiumIfItBelongedToChangedHomeTeam(origHomeTeam, homeTeam);
                // A stadium change is logged only if the fixture had a stadium and the update call
                // returned a different one.
                if (origStadium != null && origStadium != newStadium)
                {
                    modChanges["Stadium"] = (origStadium?.Name, newStadium?.Name);
                }
            }

            if (awayTeamChanged)
            {
                modChanges["AwayTeam"] = (origAwayTeam?.Name, awayTeam?.Name);
                tieFixture.AwayTeam = awayTeam;
            }

            // modChanges is not cleared between fixtures, and one team entry is always set before
            // this point. So each matched fixture is logged with the entries collected so far.
            if (modChanges.Any())
            {
                var serializedModChanges = JsonConvert.SerializeObject(modChanges);
                AppLogger.Logger.Information(
                    $"Round Tie Fixture Changed ({GetTieDescription()} - {tieFixture.Date} - {OriginalHomeTeam?.Team?.Name} vs {OriginalAwayTeam?.Team?.Name} - {tieFixture.Competition?.Name}) - IngameDate: {tieFixture.GameContext.IngameDate} - Changes: {serializedModChanges}");
            }
        }
    }

    /// <summary>
    /// Matches by side: a fixture with home and away reversed does not count as part of this tie.
    /// </summary>
    private IEnumerable<Fixture> GetTieFixtures(IEnumerable<Fixture> roundFixtures)
    {
        return roundFixtures.Where(x => x.HomeTeam == OriginalHomeTeam.Team && x.AwayTeam == OriginalAwayTeam.Team);
    }
}
