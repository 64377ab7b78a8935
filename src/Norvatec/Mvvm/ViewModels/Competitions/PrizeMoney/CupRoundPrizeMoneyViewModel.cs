/*
 * Edits the winner, loser and appearance prize money of one cup round. LoadView copies the three
 * amounts from the StageRound into bindable properties. SaveViewChanges hands each amount back
 * through ExecuteIfChangedIngame. Both methods end by resetting change tracking, so LoadView has
 * to run before values are edited and saved.
 */
using AsyncAwaitBestPractices.MVVM;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Framework.GameObjects.CompetitionStagesSettings;
using Avalonia.Controls;
using Norvatec.Mvvm.ViewModels.Presets;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Competitions.PrizeMoney;

internal partial class CupRoundPrizeMoneyViewModel : ViewModel, IGenericView, ISavableView
{
    private readonly StageRound stageRound;
    private long winnerPrizeMoney;
    private long loserPrizeMoney;
    private long appearanceMoney;

    public CupRoundPrizeMoneyViewModel(StageRound stageRound) : base(true)
    {
        this.stageRound = stageRound;
        // Falls back to "-" when the round has no name object or that object's Name is null.
        Name = stageRound.RoundName?.Name ?? "-";
    }

    internal StageRound Round => this.stageRound;

    public long WinnerPrizeMoney
    {
        get => winnerPrizeMoney;
        set => this.RaiseAndSetIfChanged(ref winnerPrizeMoney, value);
    }

    public long LoserPrizeMoney
    {
        get => loserPrizeMoney;
        set => this.RaiseAndSetIfChanged(ref loserPrizeMoney, value);
    }

    public long AppearanceMoney
    {
        get => appearanceMoney;
        set => this.RaiseAndSetIfChanged(ref appearanceMoney, value);
    }

    public string Name { get; }

    public void LoadView()
    {
        WinnerPrizeMoney = Round.WinnerPrizeMoney;
        LoserPrizeMoney = Round.LoserPrizeMoney;
        AppearanceMoney = Round.AppearanceMoney;
        // Tracking is reset after the copy, so it starts from the values just read from the round.
        ResetChangedProperties();
    }

    public string SaveViewChanges()
    {
        // Each call gets the property name, a reader and a writer for the matching round field,
        // and the edited value. The three fields are handled independently of each other.
        this.ExecuteIfChangedIngame(nameof(WinnerPrizeMoney),
            () => Round.WinnerPrizeMoney,
            (value) => Round.WinnerPrizeMoney = value,
            WinnerPrizeMoney);

        this.ExecuteIfChangedIngame(nameof(LoserPrizeMoney),
            () => Round.LoserPrizeMoney,
            (value) => Round.LoserPrizeMoney = value,
            LoserPrizeMoney);

        this.ExecuteIfChangedIngame(nameof(AppearanceMoney),
            () => Round.AppearanceMoney,
            (value) => Round.AppearanceMoney = value,
            AppearanceMoney);

        ResetChangedProperties();

        // The same key is used whichever fields were changed.
        return _("/MainWindow/Attributes/League/SaveMessage/@Name");
    }
}
