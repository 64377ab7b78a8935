/*
 * Base view model that keeps the stage it was built with and reads its friendly name once at
 * construction. StageName does not follow later changes to the stage.
 */
using Norvatec.Framework.GameObjects.CompetitionStages;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages;

internal class CompetitionStageNameViewModel : ViewModel
{
    protected readonly CompetitionStage _stage;

    internal CompetitionStageNameViewModel(CompetitionStage stage, bool trackChangedProperties = false) : base(trackChangedProperties)
    {
        _stage = stage;

        StageName = _stage.GetFriendlyName();
    }

    public string StageName { get; }

    internal CompetitionStage Stage => _stage;
}
