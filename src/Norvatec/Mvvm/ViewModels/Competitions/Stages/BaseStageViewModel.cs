/*
 * Holds the fixtures of one competition stage for editing, checks them, and writes them back to
 * the stage. SaveViewChanges takes the list built by GetValidationResults and passes it to
 * ShowValidationMessagesAndOrExecuteAction together with DoSaveChanges. The checks compare the
 * game's current date with ingameDateWhenLoaded. They also compare each fixture's selected teams
 * with its original teams across AvailableTeams. Fixtures and AvailableTeams must therefore be
 * filled before a save. Subclasses supply LoadView and LoadFixtures and may override which checks
 * run and how saving works.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.Validations;
using Language = Norvatec.Mvvm.Localization.Translator;
using System.Collections.ObjectModel;
using System.Text;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages;

[SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
internal abstract partial class BaseStageViewModel : CompetitionStageNameViewModel
{
    /// <summary>
    /// Game date to compare against when saving. If it is never assigned it stays
    /// default(DateTime), so the date check will report a change.
    /// </summary>
    protected DateTime ingameDateWhenLoaded;

    internal abstract void LoadView();

    internal abstract void LoadFixtures();

    internal BaseStageViewModel(CompetitionStage stage, bool trackChangedProperties = false) 
        : base(stage, trackChangedProperties)
    {
        StageIndex = stage.StageIndex;
        // Starts as an empty sequence rather than null, so code that reads it before fixtures are
        // loaded enumerates nothing.
        UnfilteredFixtures = Enumerable.Empty<Fixture>();
    }

    public int StageIndex { get; }

    /// <summary>
    /// Subclasses override these flags to say which kinds of content their stage has.
    /// </summary>
    public virtual bool HasGroups => false;
    public virtual bool HasMatches => false;
    public virtual bool HasRounds => false;

    internal IEnumerable<Fixture> UnfilteredFixtures { get; set; }

    private ObservableCollection<FixtureItemViewModel> fixtures;
    public ObservableCollection<FixtureItemViewModel> Fixtures
    {
        get => fixtures;
        set => RaiseAndSetIfChanged(ref fixtures, value);
    }

    private FixtureItemViewModel selectedFixture;
    public FixtureItemViewModel SelectedFixture
    {
        get => selectedFixture;
        set => RaiseAndSetIfChanged(ref selectedFixture, value);
    }

    private ObservableCollection<Team> availableTeams;
    public ObservableCollection<Team> AvailableTeams
    {
        get => availableTeams;
        set => RaiseAndSetIfChanged(ref availableTeams, value);
    }

    /// <summary>
    /// When there are warnings, the callback logs them with the stage name and current game date
    /// and then saves anyway.
    /// </summary>
    internal void SaveViewChanges()
    {
        var validationResults = GetValidationResults();

        ShowValidationMessagesAndOrExecuteAction(validationResults, 
            DoSaveChanges, 
            warningMessage =>
            {
                Log.Information($"Saving Stage ({StageName} - Ingamedate: {Stage.GameContext.CurrentDate}) changes despite " +
                                              $"having the following validation warnings: {warningMessage}");
                DoSaveChanges();
            });
    }

    /// <summary>
    /// Virtual so subclasses can add or replace checks. Each check returns OkResult when it finds
    /// nothing.
    /// </summary>
    protected virtual List<ValidationResult> GetValidationResults() => new()
    {
        ValidateIfIngameDateChanged(),
        ValidateIfThereIsAnyFixtureWithTeamsPlayingAgainstThemselves(),
        ValidateIfFixturesNumberOfGamesPerTeamChanged()
    };

    protected virtual void DoSaveChanges()
    {
        // Each fixture writes its own edits into the stage.
        foreach (var fixtureViewModel in Fixtures)
        {
            fixtureViewModel.SaveViewChanges(Stage);
        }
    }

    protected ValidationResult ValidateIfThereIsAnyFixtureWithTeamsPlayingAgainstThemselves()
    {
        // Compares the two selected teams with ==.
        var fixturesWithSameTeamEachSide = Fixtures.Where(x => x.SelectedAwayTeam == x.SelectedHomeTeam);

        var problematicFixtures = new StringBuilder();

        var errorMessage = Language.Get("Fixtures/TeamCannotPlayAgainstItself", "- On ###DATE### '###TEAM###' cannot play against itself");

        foreach (var fixture in fixturesWithSameTeamEachSide)
        {
            // If the home team is null, ?.Name yields null, and Replace with null removes the
            // placeholder from the text.
            var wrongFixtureMessage = errorMessage.Replace("###TEAM###", fixture.SelectedHomeTeam?.Name)
                .Replace("###DATE###", fixture.Date.ToShortDateString());


            problematicFixtures.AppendLine($"\t{wrongFixtureMessage}");
        }


        var problem = problematicFixtures.ToString();
        // Any listed fixture makes this an Error, unlike the two Warning checks.
        if (!string.IsNullOrWhiteSpace(problem))
        {
            return new ValidationResult($"{Language.Get("Fixtures/InvalidFixtures", "The following fixtures are invalid:")}{Environment.NewLine}{problem}", ValidationResultType.Error);
        }

        return ValidationResult.OkResult;
    }

    protected ValidationResult ValidateIfIngameDateChanged()
    {
        var savegameDate = Stage.GameContext.CurrentDate;
        if (ingameDateWhenLoaded != savegameDate)
        {
            // Truncated toward zero. For example, 10 hours after loading, TotalDays is about 0.42,
            // which casts to 0. The hours branch then reports "10 hours". A date earlier than the
            // loaded one gives a negative count, which also goes to the hours branch.
            var daysPassed = (int)savegameDate.Subtract(ingameDateWhenLoaded).TotalDays;
            var daysOrHours = daysPassed <= 0 ? Language.Get("Common/Hours", "Hours").ToLower() : Language.Get("Common/Days", "Days").ToLower();
            
            var daysOrHoursPassed = daysPassed <= 0
                ? ((int)savegameDate.Subtract(ingameDateWhenLoaded).TotalHours).ToString()
                : daysPassed.ToString();

            var wrongFixtureMessage = Language.Get("Stages/IngameDateChanged", "It seems that you have advanced '##NUMBER##' ##DAYS_OR_HOURS## ingame.")
                            .Replace("##NUMBER##", daysOrHoursPassed)
                            .Replace("##DAYS_OR_HOURS##", daysOrHours);

            var warningMessage = Language.Get("Stages/InformationMightBeOutdated", "The information about stages/ties/fixtures in this page is most likely outdated.");
            var warningMessage2 = Language.Get("Stages/ReloadThisPageAndApplyChangesAgain", "We recommend you to reload this page and then apply your changes.");

            return new ValidationResult($"{wrongFixtureMessage}{Environment.NewLine}{warningMessage}{Environment.NewLine}{Environment.NewLine}{warningMessage2}", ValidationResultType.Warning);
        }

        return ValidationResult.OkResult;
    }

    protected ValidationResult ValidateIfFixturesNumberOfGamesPerTeamChanged()
    {
        var validationResults = new List<ValidationResult>();

        var wrongFixtureMessages = new StringBuilder();

        var errorMessage = Language.Get("Fixtures/NumberOfGamesForGivenTeamChanged", "- '###TEAM###' changed from '###ORIGINAL_TOTAL###' to '###NEW_TOTAL###' games.");

        // Counts each team's appearances on either side, before and after editing. For example, a
        // team that was home twice and away once has 3 games. If one edit adds an away game, it
        // has 4 and is listed.
        foreach (var team in AvailableTeams)
        {
            var originalTotal = Fixtures.Count(x => x.OriginalHomeTeam == team) + Fixtures.Count(x => x.OriginalAwayTeam == team);
            var newTotal = Fixtures.Count(x => x.SelectedHomeTeam == team) + Fixtures.Count(x => x.SelectedAwayTeam == team);

            var wrongFixtureMessage = errorMessage.Replace("###TEAM###", team.Name)
                .Replace("###ORIGINAL_TOTAL###", originalTotal.ToString())
                .Replace("###NEW_TOTAL###", newTotal.ToString());


            // The message is already built but is dropped when the totals match.
            if (originalTotal == newTotal)
            {
                continue;
            }

            wrongFixtureMessages.AppendLine($"\t{wrongFixtureMessage}");
        }

        var problem = wrongFixtureMessages.ToString();

        // Returned as a Warning, so the save can still go ahead after the user is warned.
        if (!string.IsNullOrWhiteSpace(problem))
        {
            var wrongFixtureMessagesTotal = Language.Get("Fixtures/NumberOfGamesForTeamsChanged", "The number of games for the following teams has changed:");
            var wrongFixtureMessagesTotal2 = Language.Get("Fixtures/CompetitionMightGetCorrupted", "This can corrupt your competition making your savegame useless.");
            var wrongFixtureMessagesTotal3 = Language.Get("Fixtures/PleaseFixChanges", "Unless you know what you are doing, you should FIX this.");

            return new ValidationResult($"{wrongFixtureMessagesTotal}{Environment.NewLine}{problem}{Environment.NewLine}{wrongFixtureMessagesTotal2}{Environment.NewLine}{wrongFixtureMessagesTotal3}", ValidationResultType.Warning);
        }

        return ValidationResult.OkResult;
    }
}
