/*
 * Serves as the base for a stage's prize money editor: subclasses read the stage's settings into
 * the view in LoadView and write the edits back in SaveViewChanges.
 */
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Mvvm.ViewModels.Competitions.Stages;

namespace Norvatec.Mvvm.ViewModels.Competitions.PrizeMoney
{
	internal abstract class StagePrizeMoneyViewModel : CompetitionStageNameViewModel
	{
		public StagePrizeMoneyViewModel(CompetitionStage stage, bool trackChangedProperties) : base(stage, trackChangedProperties)
		{

		}

		public abstract void LoadView(StagePrizeMoneyViewModel currentSelectedStage);
		public abstract void SaveViewChanges();
	}
}
