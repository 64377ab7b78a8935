/*
 * Wraps a competition stage and one of its rounds for a view model, exposing the round, a name and
 * two dates whose setters go through RaiseAndSetIfChanged.
 */
using System;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.CompetitionStagesSettings;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages;

internal partial class StageRoundViewModel : ViewModel
{
	private readonly StageRound round;
	private readonly CompetitionStage stage;

	internal StageRoundViewModel(CompetitionStage stage, StageRound round) : base(true)
	{
		this.stage = stage;
		this.round = round;

		// Runs only after both fields are assigned, so anything it reads from stage or round is
		// already set.
		LoadView();
	}

	public string Name { get; private set; }

	internal StageRound Round => round;

	public DateTime DrawDate
	{
		get => date1;

		set => RaiseAndSetIfChanged(ref date1, value, "DrawDate");
	}

	public DateTime StartDate
	{
		get => date2;

		set => RaiseAndSetIfChanged(ref date2, value, "StartDate");
	}

	private DateTime date1;

	private DateTime date2;
}
