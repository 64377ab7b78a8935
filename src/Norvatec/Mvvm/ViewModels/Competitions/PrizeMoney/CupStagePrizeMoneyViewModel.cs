/*
 * Lists the rounds of a cup stage for prize money editing. LoadView builds one loaded
 * CupRoundPrizeMoneyViewModel per round in the stage's CupStageSettings. It keeps the round that
 * was selected in the previously shown stage view. SaveViewChanges saves every round in turn and
 * needs AvailableRounds, which only LoadView fills.
 */
using System.Collections.ObjectModel;
using AsyncAwaitBestPractices.MVVM;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.CompetitionStagesSettings;
using Avalonia.Controls;

namespace Norvatec.Mvvm.ViewModels.Competitions.PrizeMoney;

internal class CupStagePrizeMoneyViewModel : StagePrizeMoneyViewModel
{
    private CupRoundPrizeMoneyViewModel selectedRound;

    private ObservableCollection<CupRoundPrizeMoneyViewModel> availableRounds;

    public CupStagePrizeMoneyViewModel(CupStage stage) : base(stage, false)
    {
    }

    public ObservableCollection<CupRoundPrizeMoneyViewModel> AvailableRounds
    {
        get => availableRounds;
        set => this.RaiseAndSetIfChanged(ref availableRounds, value);
    }

    public CupRoundPrizeMoneyViewModel SelectedRound
    {
        get => selectedRound;
        set => this.RaiseAndSetIfChanged(ref selectedRound, value);
    }

    public override void LoadView(StagePrizeMoneyViewModel currentSelectedStage)
    {
        var settings = this.Stage.StageSettings as CupStageSettings;

        if (settings != null)
        {
            // Holds the StageRound, not its view model. It is null when the previous view was not
            // a cup stage or had nothing selected.
            var selectedRound = (currentSelectedStage as CupStagePrizeMoneyViewModel)?.selectedRound?.Round;

            var rounds = settings.Rounds
                .Select(x => new CupRoundPrizeMoneyViewModel(x))
                .ToList();

            foreach (var round in rounds)
            {
                round.LoadView();
            }

            AvailableRounds = new ObservableCollection<CupRoundPrizeMoneyViewModel>(rounds);

            // Matches on the underlying round, because the view models were just rebuilt. If round
            // 2 of 3 was selected before, round 2 stays selected. With no match the last round is
            // chosen, or null when there are no rounds.
            SelectedRound = AvailableRounds.FirstOrDefault(x => x.Round == selectedRound)
                            ?? AvailableRounds.LastOrDefault();
        }
        else
        {
            // A stage without cup settings shows an empty list rather than keeping stale rounds.
            AvailableRounds = new ObservableCollection<CupRoundPrizeMoneyViewModel>();
        }
    }

    public override void SaveViewChanges()
    {
        foreach (var round in AvailableRounds)
        {
            round.SaveViewChanges();
        }
    }
}
