/*
 * Edits the draw and start dates of one cup round. The constructor loads the dates from the
 * StageRound at once. SaveViewChanges writes only the changed dates back and records each old and
 * new value. It then writes one log entry, labelled by GetRoundLogDescription.
 */
using System.Runtime.CompilerServices;
using AsyncAwaitBestPractices.MVVM;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.CompetitionStagesSettings;
using Avalonia.Controls;
using Norvatec.Mvvm.ViewModels.Presets;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Settings;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages.Cup;

internal partial class StageRoundViewModel : ViewModel
{
    private readonly StageRound round;
    private readonly CompetitionStage stage;
    /// <summary>
    /// Backs DrawDate, while date2 backs StartDate.
    /// </summary>
    private DateTime date1;
    private DateTime date2;

    internal StageRoundViewModel(CompetitionStage stage, StageRound round) : base(true)
    {
        this.stage = stage;
        this.round = round;

        LoadView();
    }

    public string Name { get; private set; }

    internal StageRound Round => round;

    public DateTime DrawDate
    {
        get => this.date1;
        set => this.RaiseAndSetIfChanged(ref this.date1, value);
    }

    public DateTime StartDate
    {
        get => this.date2;
        set => this.RaiseAndSetIfChanged(ref this.date2, value);
    }

    internal void LoadView()
    {
        Name = Round?.RoundName?.Name ?? "Unknown";
        DrawDate = Round.DrawDate;
        StartDate = Round.StartDate;
        ResetChangedProperties();
    }

    internal void SaveViewChanges()
    {
        // Keyed by property name, each entry holding the old and new date. If only StartDate
        // changed, there is one entry, so the log lists just that date.
        var changes = new Dictionary<string, ValueDescription>();

        ExecuteIfChangedInViewModel(nameof(this.DrawDate), () =>
            {
                // The old value is captured before the next line overwrites it on the round.
                changes[nameof(this.DrawDate)] = new ValueDescription(round.DrawDate, DrawDate);
                round.DrawDate = DrawDate;
            });

        ExecuteIfChangedInViewModel(nameof(this.StartDate), () =>
            {
                changes[nameof(this.StartDate)] = new ValueDescription(round.StartDate, StartDate);
                round.StartDate = StartDate;
            });

        // Nothing is logged when neither date changed.
        if (changes.Any())
        {
            var changeLog = Newtonsoft.Json.JsonConvert.SerializeObject(changes);
            Log.Information($"Round Changed ({GetRoundLogDescription()}) - IngameDate: {round.GameContext.InGameDate} - Changes: {changeLog}");
        }

        ResetChangedProperties();
    }

    private string GetRoundLogDescription()
    {
        var leagueName = this?.stage?.Competition?.Name;
        var stageName = this.stage?.GetFriendlyName();

        // The friendly name is used only when it does not already contain the competition name;
        // otherwise the stage Type takes its place. For example, competition "North Cup" with
        // stage name "Round of 16" gives "North Cup - Round of 16 - name - index".
        if (!string.IsNullOrWhiteSpace(stageName) && !stageName.Contains(leagueName))
        {
            return $"{leagueName} - {stageName} - {this.Name} - {this.round?.RoundIndex}";
        }

        return $"{leagueName} - {this.stage.Type} - {this.Name} - {this.round?.RoundIndex}";
    }
}
