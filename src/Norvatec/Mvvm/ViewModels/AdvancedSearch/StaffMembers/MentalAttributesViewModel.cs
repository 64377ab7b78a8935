/*
 * Lets a search panel narrow a list of staff by eleven attribute ranges and restore them to the
 * full scale. Each range is a bindable property backed by a private field. Filter passes the
 * incoming sequence through FilterRange once per range, handing each call's result to the next, so
 * the ranges combine. The constructor runs ResetFilters, so every range is set before Filter is
 * first called.
 */
#region

using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;

#endregion

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers
{
	internal partial class MentalAttributesViewModel : ViewModel, IItemFilter<Staff>
	{
		/// <summary>
		/// Each field is the current bounds for one attribute; code outside the class reaches it
		/// through its property, so every change goes through the change notification.
		/// </summary>
		private RangeValues adaptability;
		private RangeValues determination;
		private RangeValues judgingPlayerAbility;
		private RangeValues judgingPlayerPotential;
		private RangeValues judgingStaffAbility;
		private RangeValues negotiating;
		private RangeValues levelOfDiscipline;
		private RangeValues motivating;
		private RangeValues physiotherapy;
		private RangeValues tacticalKnowledge;
		private RangeValues sportsScience;

		public MentalAttributesViewModel()
		{
			// Without this call the eleven fields would start null and Filter would pass null
			// ranges to FilterRange.
			ResetFilters();
		}

		public RangeValues Adaptability
		{
			get => adaptability;
			// RaiseAndSetIfChanged stores the new range and raises the property's change
			// notification, so bound views can follow both user edits and ResetFilters.
			set => this.RaiseAndSetIfChanged(ref adaptability, value);
		}

		public RangeValues Determination
		{
			get => determination;
			set => this.RaiseAndSetIfChanged(ref determination, value);
		}

		public RangeValues JudgingPlayerAbility
		{
			get => judgingPlayerAbility;
			set => this.RaiseAndSetIfChanged(ref judgingPlayerAbility, value);
		}

		public RangeValues JudgingPlayerPotential
		{
			get => judgingPlayerPotential;
			set => this.RaiseAndSetIfChanged(ref judgingPlayerPotential, value);
		}

		public RangeValues JudgingStaffAbility
		{
			get => judgingStaffAbility;
			set => this.RaiseAndSetIfChanged(ref judgingStaffAbility, value);
		}

		public RangeValues Negotiating
		{
			get => negotiating;
			set => this.RaiseAndSetIfChanged(ref negotiating, value);
		}

		public RangeValues LevelOfDiscipline
		{
			get => levelOfDiscipline;
			set => this.RaiseAndSetIfChanged(ref levelOfDiscipline, value);
		}

		public RangeValues Motivating
		{
			get => motivating;
			set => this.RaiseAndSetIfChanged(ref motivating, value);
		}

		public RangeValues Physiotherapy
		{
			get => physiotherapy;
			set => this.RaiseAndSetIfChanged(ref physiotherapy, value);
		}

		public RangeValues TacticalKnowledge
		{
			get => tacticalKnowledge;
			set => this.RaiseAndSetIfChanged(ref tacticalKnowledge, value);
		}

		public RangeValues SportsScience
		{
			get => sportsScience;
			set => this.RaiseAndSetIfChanged(ref sportsScience, value);
		}

		/// <summary>
		/// Applies the eleven range filters in a fixed order and returns the resulting sequence; an
		/// empty input goes through every step and comes back out of the last one.
		/// </summary>
		public IEnumerable<Staff> Filter(IEnumerable<Staff> items)
		{
			// The third argument is false on every call in this class; each call reassigns items,
			// so the next range is applied to what this one returns.
			items = items.FilterRange(Adaptability, p => p.StaffMentalAttributes.Adaptability, false);
			items = items.FilterRange(Determination, p => p.StaffMentalAttributes.Determination, false);
			items = items.FilterRange(JudgingPlayerAbility, p => p.StaffMentalAttributes.JudgingPlayerAbility, false);
			items = items.FilterRange(JudgingPlayerPotential,
				p => p.StaffMentalAttributes.JudgingPlayerPotential, false);
			items = items.FilterRange(JudgingStaffAbility, p => p.StaffMentalAttributes.JudgingStaffAbility, false);
			items = items.FilterRange(Negotiating, p => p.StaffMentalAttributes.Negotiating, false);
			items = items.FilterRange(LevelOfDiscipline, p => p.StaffMentalAttributes.LevelOfDiscipline, false);
			items = items.FilterRange(Motivating, p => p.StaffMentalAttributes.Motivating, false);
			items = items.FilterRange(Physiotherapy, p => p.StaffMentalAttributes.Physiotherapy, false);
			items = items.FilterRange(TacticalKnowledge, p => p.StaffMentalAttributes.TacticalKnowledge, false);
			items = items.FilterRange(SportsScience, p => p.MedicalAttributes.SportsScience, false);

			// The sequence returned is the output of the last of the chained FilterRange calls,
			// not the input sequence.
			return items;
		}

		/// <summary>
		/// Every range goes back to the whole attribute scale, 0 to 20, so the panel keeps every
		/// item until a range is narrowed.
		/// </summary>
		public void ResetFilters()
		{
			// Each reset builds a new RangeValues with Lower 0 and Higher 20 and sets it through
			// the property, so the setter's notification logic runs once per range.
			Adaptability = new RangeValues { Lower = 0, Higher = 20 };
			Determination = new RangeValues { Lower = 0, Higher = 20 };
			JudgingPlayerAbility = new RangeValues { Lower = 0, Higher = 20 };
			JudgingPlayerPotential = new RangeValues { Lower = 0, Higher = 20 };
			JudgingStaffAbility = new RangeValues { Lower = 0, Higher = 20 };
			Negotiating = new RangeValues { Lower = 0, Higher = 20 };
			LevelOfDiscipline = new RangeValues { Lower = 0, Higher = 20 };
			Motivating = new RangeValues { Lower = 0, Higher = 20 };
			Physiotherapy = new RangeValues { Lower = 0, Higher = 20 };
			TacticalKnowledge = new RangeValues { Lower = 0, Higher = 20 };
			SportsScience = new RangeValues { Lower = 0, Higher = 20 };
		}
	}
}
