using Norvatec.Framework.GameObjects.CompetitionStages;

namespace Norvatec.Mvvm.ViewModels.Competitions.PrizeMoney
{
	partial class LeagueStagePrizeMoneyViewModel
	{
		/// <summary>
		/// The stage whose prize money is edited (the stage that the name view model holds).
		/// </summary>
		private CompetitionStage compStage => Stage;
	}
}
