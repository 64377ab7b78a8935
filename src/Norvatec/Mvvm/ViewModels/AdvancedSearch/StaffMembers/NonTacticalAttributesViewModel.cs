/*
 * Filters staff by four ranges from their NonTacticalAttributes group, chaining one FilterRange
 * call per range in Filter. The constructor runs ResetFilters, so each range starts at the full
 * 0-to-20 scale.
 */
#region

using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;

#endregion

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers
{
	internal partial class NonTacticalAttributesViewModel : ViewModel, IItemFilter<Staff>
	{
		private RangeValues buyingPlayers;
		private RangeValues hardnessOfTraining;
		private RangeValues mindGames;
		private RangeValues squadRotation;

		public NonTacticalAttributesViewModel()
		{
			// Sets all four ranges before the first Filter call, so FilterRange is never handed an
			// unset range right after construction.
			ResetFilters();
		}

		public RangeValues BuyingPlayers
		{
			get => buyingPlayers;
			// Stores the range and raises change notification through RaiseAndSetIfChanged; the
			// other three setters follow the same pattern.
			set => this.RaiseAndSetIfChanged(ref buyingPlayers, value);
		}

		public RangeValues HardnessOfTraining
		{
			get => hardnessOfTraining;
			set => this.RaiseAndSetIfChanged(ref hardnessOfTraining, value);
		}

		public RangeValues MindGames
		{
			get => mindGames;
			set => this.RaiseAndSetIfChanged(ref mindGames, value);
		}

		public RangeValues SquadRotation
		{
			get => squadRotation;
			set => this.RaiseAndSetIfChanged(ref squadRotation, value);
		}

		public IEnumerable<Staff> Filter(IEnumerable<Staff> items)
		{
			// Each call takes the previous result and passes false as the third argument, as every
			// call in this class does.
			items = items.FilterRange(BuyingPlayers, p => p.NonTacticalAttributes.BuyingPlayers, false);
			items = items.FilterRange(HardnessOfTraining, p => p.NonTacticalAttributes.HardnessOfTraining, false);
			items = items.FilterRange(MindGames, p => p.NonTacticalAttributes.MindGames, false);
			items = items.FilterRange(SquadRotation, p => p.NonTacticalAttributes.SquadRotation, false);

			// The result is the output of the fourth FilterRange call.
			return items;
		}

		/// <summary>
		/// Every range goes back to the whole attribute scale, 0 to 20, so the panel keeps every
		/// item until a range is narrowed.
		/// </summary>
		public void ResetFilters()
		{
			BuyingPlayers = new RangeValues { Lower = 0, Higher = 20 };
			HardnessOfTraining = new RangeValues { Lower = 0, Higher = 20 };
			MindGames = new RangeValues { Lower = 0, Higher = 20 };
			SquadRotation = new RangeValues { Lower = 0, Higher = 20 };
		}
	}
}
