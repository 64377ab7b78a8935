/*
 * Exposes a ContractCompetitionBonus for editing. The constructor loads the competition's name and
 * the bonus value immediately. SaveViewChanges writes back only Value, so CompetitionName is
 * display-only from the model's side.
 */
using Norvatec.Mvvm.Interfaces;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Contracts;

internal class CompetitionBonusItemViewModel : ViewModel, IGenericView, ISavableView {
    private readonly ContractCompetitionBonus bonus;
    private string competitionName;
    private long value;

    public CompetitionBonusItemViewModel(Norvatec.Framework.GameObjects.ContractCompetitionBonus bonus) : base(false) {
        this.bonus = bonus;
        LoadView();            
    }

    public string CompetitionName {
        get { return competitionName; }
        set { RaiseAndSetIfChanged(ref competitionName, value); }
    }

    public long Value {
        get { return value; }
        set { RaiseAndSetIfChanged(ref this.value, value); }
    }

    public void LoadView() {
        League c = bonus.Competition;
        // A null Competition gives a null name.
        CompetitionName = c?.Name;
        Value = bonus.Value;
    }

    public string SaveViewChanges() {
        // CompetitionName is not written back, because it only mirrors the competition.
        bonus.Value = this.Value;

        return string.Empty;
    }
}
