/*
 * Edits a league stage's prize money, made up of per-win, per-draw and per-defeat amounts plus a
 * prize for each finishing position. LoadView copies the stage's LeagueStageSettings into these
 * properties and the Items rows, and SaveViewChanges writes them back. The position list is stored
 * only while IsEnabled is set. The stage's team count decides how many rows are made on enabling
 * and whether the add-missing-positions command is offered.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using System.Linq;
using Norvatec.Framework.Extensions;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.CompetitionStagesSettings;

namespace Norvatec.Mvvm.ViewModels.Competitions.PrizeMoney
{
	partial class LeagueStagePrizeMoneyViewModel : StagePrizeMoneyViewModel
	{
		public LeagueStagePrizeMoneyViewModel(CompetitionStage stage) : base(stage, true)
		{
			// The cast gives null when the stage holds other settings, and LoadView and
			// SaveViewChanges then skip the settings.
			stageSettings = stage.StageSettings as LeagueStageSettings;
			AddPrizeMoneyToAllPositionsCommand = new RelayCommand(AddPrizeMoneyToAllPositions, true);
			Name = stage.GetFriendlyName();
		}

		public System.Windows.Input.ICommand AddPrizeMoneyToAllPositionsCommand
		{
			get; set;
		}

		public string Name
		{
			get;
		}

		private bool stagePrizeMoneyIsEnabled;

		private int stageNumberOfTeams;

		protected IEnumerable<PrizeMoneyItemViewModel> stagePrizeMoneyItems;

		public IEnumerable<PrizeMoneyItemViewModel> Items
		{
			get
			{
				return stagePrizeMoneyItems;
			}
			set
			{
				RaiseAndSetIfChanged(ref stagePrizeMoneyItems, value);
				// The add-positions flag depends on the row count, so it is raised again whenever
				// the list is replaced.
				RaisePropertyChanged("ShowAddPrizeMoneyToAllPositions");
			}
		}

		private long prizeMoneyPerWin;

		public long PrizeMoneyPerWin
		{
			get
			{
				return prizeMoneyPerWin;
			}

			set
			{
				RaiseAndSetIfChanged(ref prizeMoneyPerWin, value);
			}
		}

		private long prizeMoneyPerDraw;

		public long PrizeMoneyPerDraw
		{
			get
			{
				return prizeMoneyPerDraw;
			}
			set
			{
				RaiseAndSetIfChanged(ref prizeMoneyPerDraw, value);
			}
		}

		private long prizeMoneyPerDefeat;

		public long PrizeMoneyPerDefeat
		{
			get
			{
				return prizeMoneyPerDefeat;
			}
			set
			{
				RaiseAndSetIfChanged(ref prizeMoneyPerDefeat, value);
			}
		}

		private readonly LeagueStageSettings stageSettings;

		public bool ShowAddPrizeMoneyToAllPositions
		{
			get
			{
				// True when the table is enabled and the row count differs from the team count,
				// for example 8 teams with 6 rows.
				return IsEnabled && GetStageNumberOfTeams() != Items.Count();
			}
		}

		public bool IsEnabled
		{
			get
			{
				return stagePrizeMoneyIsEnabled;
			}
			set
			{
				RaiseAndSetIfChanged(ref stagePrizeMoneyIsEnabled, value);
				stagePrizeMoneyIsEnabled = value;

				// Enabling with no rows builds stageNumberOfTeams rows at prize 0, so
				// stageNumberOfTeams has to be set first, as LoadView does before it sets
				// IsEnabled.
				if (stagePrizeMoneyIsEnabled && stagePrizeMoneyItems.Any() == false)
				{
					Items = Enumerable.Range(1, stageNumberOfTeams).Select(position => new PrizeMoneyItemViewModel(position, 0)).ToList();
				}

				RaisePropertyChanged("ShowAddPrizeMoneyToAllPositions");
			}
		}

		public override void LoadView(StagePrizeMoneyViewModel currentSelectedStage)
		{
			if (stageSettings != null)
			{
				PrizeMoneyPerWin = stageSettings.PrizeMoneyPerWin;
				PrizeMoneyPerDraw = stageSettings.PrizeMoneyPerDraw;
				PrizeMoneyPerDefeat = stageSettings.PrizeMoneyPerDefeat;
				var stagePrizeMoney = stageSettings.PrizeMoney;
				if (stagePrizeMoney != null && stagePrizeMoney.Any())
				{
					stageNumberOfTeams = stagePrizeMoney.Count();
					// A stored list [500, 300, 100] becomes rows at positions 1, 2 and 3, and the
					// team count becomes 3.
					Items = stagePrizeMoney.Select((prize, position) => new PrizeMoneyItemViewModel(position + 1, prize)).ToList();
					IsEnabled = true;
				}
				else
				{
					stageNumberOfTeams = GetStageNumberOfTeams();
					// The rows are cleared before disabling so that a later enable generates fresh
					// rows.
					Items = Enumerable.Empty<PrizeMoneyItemViewModel>();
					IsEnabled = false;
				}
			}
			else
			{
				Items = Enumerable.Empty<PrizeMoneyItemViewModel>();
			}

			ResetChangedProperties();
		}

		public override void SaveViewChanges()
		{
			if (stageSettings != null)
			{
				// Rows are sorted by Position so that each list index matches a finishing place. A
				// disabled table is saved as an empty list, which LoadView reads back as disabled.
				List<long> stagePrize = IsEnabled == false ? new List<long>() : Items.OrderBy(x => x.Position).Select(x => x.Prize).ToList();
				stageSettings.PrizeMoney = stagePrize;

				ExecuteIfChangedIngame(nameof(PrizeMoneyPerWin), () => stageSettings.PrizeMoneyPerWin, (long value) => stageSettings.PrizeMoneyPerWin = value, PrizeMoneyPerWin);
				ExecuteIfChangedIngame(nameof(PrizeMoneyPerDraw), () => stageSettings.PrizeMoneyPerDraw, (long value) => stageSettings.PrizeMoneyPerDraw = value, PrizeMoneyPerDraw);
				ExecuteIfChangedIngame(nameof(PrizeMoneyPerDefeat), () => stageSettings.PrizeMoneyPerDefeat, (long value) => stageSettings.PrizeMoneyPerDefeat = value, PrizeMoneyPerDefeat);
			}
			ResetChangedProperties();
		}

		internal void CopyContentsFrom(LeagueStagePrizeMoneyViewModel otherItem)
		{
			PrizeMoneyPerWin = otherItem.PrizeMoneyPerWin;
			PrizeMoneyPerDraw = otherItem.PrizeMoneyPerDraw;
			PrizeMoneyPerDefeat = otherItem.PrizeMoneyPerDefeat;
			// The rates are always copied, but the rows are copied only when both stages have the
			// same team count, and the copied list holds the same row instances.
			if (otherItem.GetStageNumberOfTeams() == GetStageNumberOfTeams())
			{
				Items = otherItem.Items.ToList();
			}
		}

		private void AddPrizeMoneyToAllPositions(object obj)
		{
			// Appends zero-prize rows after the last row's position, so with 8 teams and rows up
			// to 6 it adds positions 7 and 8.
			var numberOfMissing = GetStageNumberOfTeams() - Items.Count();
			if (numberOfMissing <= 0)
			{
				return;
			}
			var items = Items.ToList();
			var lastOrDefault = Items.LastOrDefault();
			var index = lastOrDefault == null ? 1 : lastOrDefault.Position;
			for (var i = 0; i < numberOfMissing; i++)
			{
				index = index + 1;
				items.Add(new PrizeMoneyItemViewModel(index, 0));
			}
			Items = items;
		}

		private int GetStageNumberOfTeams()
		{
			return compStage.Teams.Count;
		}
	}
}
