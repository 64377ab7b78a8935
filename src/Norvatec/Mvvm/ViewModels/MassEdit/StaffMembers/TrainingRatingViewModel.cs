/*
 * Gives a staff mass-edit panel one star-rating setting per training area and writes the chosen
 * ones onto a list of staff. Each setting is a SetValue property that raises change notification
 * when it is replaced. The constructor fills all nine through ResetFilters. Apply hands each
 * setting to ChangeValue with a getter and setter for the matching star field, in a fixed order,
 * changing the staff in place.
 */
namespace Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers {
	using Norvatec.Framework.GameObjects;
	using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
	using System.Collections.Generic;

	internal partial class TrainingRatingViewModel : ViewModel, IItemFilterChain<Staff> {
		private SetValue strength;
		private SetValue aerobic;
		private SetValue goalkeeping;
		private SetValue tactics;
		private SetValue ballControl;
		private SetValue defending;
		private SetValue attacking;
		private SetValue shooting;
		private SetValue setPieces;

		/// <summary>
		/// Calling ResetFilters here means no rating property is null when a view first binds to
		/// it.
		/// </summary>
		public TrainingRatingViewModel() => ResetFilters();
		public SetValue Strength {
			get => this.strength;
			set => this.RaiseAndSetIfChanged(ref strength, value);
		}
		public SetValue Aerobic {
			get => this.aerobic;
			set => this.RaiseAndSetIfChanged(ref aerobic, value);
		}
		public SetValue Goalkeeping {
			get => this.goalkeeping;
			set => this.RaiseAndSetIfChanged(ref goalkeeping, value);
		}
		public SetValue Tactics {
			get => this.tactics;
			set => this.RaiseAndSetIfChanged(ref tactics, value);
		}
		public SetValue BallControl {
			get => this.ballControl;
			set => this.RaiseAndSetIfChanged(ref ballControl, value);
		}
		public SetValue Defending {
			get => this.defending;
			set => this.RaiseAndSetIfChanged(ref defending, value);
		}
		public SetValue Attacking {
			get => this.attacking;
			set => this.RaiseAndSetIfChanged(ref attacking, value);
		}
		public SetValue Shooting {
			get => this.shooting;
			set => this.RaiseAndSetIfChanged(ref shooting, value);
		}
		public SetValue SetPieces {
			get => this.setPieces;
			set => this.RaiseAndSetIfChanged(ref setPieces, value);
		}

		/// <summary>
		/// Each line reads and writes its own star field, so the order only matters where two
		/// settings share one field.
		/// </summary>
		public IEnumerable<Staff> Apply(IEnumerable<Staff> items) {
			// Strength and Aerobic both read and write Stars_Strength_Aerobics, so when both are
			// set, the Aerobic change on the next line runs on whatever value Strength left there.
			items.ChangeValue(Strength, staff => staff.Stars_Strength_Aerobics, (staff, value) => staff.Stars_Strength_Aerobics = value);
			items.ChangeValue(Aerobic, staff => staff.Stars_Strength_Aerobics, (staff, value) => staff.Stars_Strength_Aerobics = value);
			items.ChangeValue(Goalkeeping, staff => staff.Stars_Goalkeeper, (staff, value) => staff.Stars_Goalkeeper = value);
			items.ChangeValue(Tactics, staff => staff.Stars_Tactics, (staff, value) => staff.Stars_Tactics = value);
			items.ChangeValue(BallControl, staff => staff.Stars_Ball_Control, (staff, value) => staff.Stars_Ball_Control = value);
			items.ChangeValue(Defending, staff => staff.Stars_Defense, (staff, value) => staff.Stars_Defense = value);
			items.ChangeValue(Attacking, staff => staff.Stars_Attack, (staff, value) => staff.Stars_Attack = value);
			items.ChangeValue(Shooting, staff => staff.Stars_Shooting, (staff, value) => staff.Stars_Shooting = value);
			items.ChangeValue(SetPieces, staff => staff.Stars_Set_Pieces, (staff, value) => staff.Stars_Set_Pieces = value);
			// The same sequence comes back, not a copy, so a following filter in the chain works
			// on the staff objects already changed here.
			return items;
		}

		/// <summary>
		/// Every change goes back to a new SetValue on the star scale, 1 to 7, whose mode is
		/// Nothing, so the panel changes no rating until one is set.
		/// </summary>
		public void ResetFilters()
		{
			Strength = new SetValue { Minimum = 1, Maximum = 7 };
			Aerobic = new SetValue { Minimum = 1, Maximum = 7 };
			Goalkeeping = new SetValue { Minimum = 1, Maximum = 7 };
			Tactics = new SetValue { Minimum = 1, Maximum = 7 };
			BallControl = new SetValue { Minimum = 1, Maximum = 7 };
			Defending = new SetValue { Minimum = 1, Maximum = 7 };
			Attacking = new SetValue { Minimum = 1, Maximum = 7 };
			Shooting = new SetValue { Minimum = 1, Maximum = 7 };
			SetPieces = new SetValue { Minimum = 1, Maximum = 7 };
		}
	}
}
