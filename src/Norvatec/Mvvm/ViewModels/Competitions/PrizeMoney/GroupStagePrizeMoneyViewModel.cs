/*
 * Edits prize money for a group stage by wrapping each of its groups in a league-stage prize money
 * view model and letting one be selected. LoadView builds the group list that SaveViewChanges
 * walks, carrying over the selection and apply-to-all flag from a previously shown group-stage
 * view model.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects.CompetitionStages;

namespace Norvatec.Mvvm.ViewModels.Competitions.PrizeMoney;

internal class GroupStagePrizeMoneyViewModel : StagePrizeMoneyViewModel
{
    private readonly GroupStage stage;
    private bool applyToAllGroups;
    private LeagueStagePrizeMoneyViewModel selectedGroup;

    private ObservableCollection<LeagueStagePrizeMoneyViewModel> availableGroups;

    public GroupStagePrizeMoneyViewModel(GroupStage stage) : base(stage, false)
    {
        this.stage = stage;
    }

    public ObservableCollection<LeagueStagePrizeMoneyViewModel> AvailableGroups
    {
        get => availableGroups;
        set => this.RaiseAndSetIfChanged(ref availableGroups, value);
    }

    public LeagueStagePrizeMoneyViewModel SelectedGroup
    {
        get => selectedGroup;
        set => this.RaiseAndSetIfChanged(ref selectedGroup, value);
    }

    public bool ApplyToAllGroups
    {
        get => applyToAllGroups;
        set => this.RaiseAndSetIfChanged(ref applyToAllGroups, value);
    }

    public override void LoadView(StagePrizeMoneyViewModel currentSelectedStage)
    {
        CompetitionStage selectedGroup = null;
        if (currentSelectedStage is GroupStagePrizeMoneyViewModel previousStage)
        {
            // Keeps the underlying stage rather than the wrapper, because the wrappers are rebuilt
            // below and only the stage can match the old selection.
            selectedGroup = previousStage.SelectedGroup?.Stage;
            ApplyToAllGroups = previousStage.ApplyToAllGroups;
        }

        var list = stage.Groups.Select(x => new LeagueStagePrizeMoneyViewModel(x)).ToList();
        foreach (var group in list)
        {
            group.LoadView(currentSelectedStage);
        }

        AvailableGroups = new ObservableCollection<LeagueStagePrizeMoneyViewModel>(list);
        // Falls back to the first group when the old stage isn't found, and to null when there are
        // no groups.
        SelectedGroup = AvailableGroups.FirstOrDefault(x => x.Stage == selectedGroup) ?? AvailableGroups.FirstOrDefault();
    }

    public override void SaveViewChanges()
    {
        foreach (var group in AvailableGroups)
        {
            if (applyToAllGroups)
            {
                // The selected group's contents are copied into every group, itself included,
                // before each one saves.
                group.CopyContentsFrom(SelectedGroup);
            }
            group.SaveViewChanges();
        }
    }
}
