/*
 * Holds one SetValue for each goalkeeping and technical player attribute, 25 in all, and
 * implements IItemFilterChain<Player> by running a sequence of players through ChangeValue once
 * for each attribute. The constructor calls ResetFilters, which gives every property a new
 * SetValue bounded 1 to 20, so Apply never meets an unset property on a fresh instance. Each
 * property setter goes through RaiseAndSetIfChanged, so binding code sees replacements made by
 * ResetFilters or by the view. Apply pairs each SetValue with a getter and a setter on the
 * player's GoalKeeperAttributes or TechnicalAttributes and returns the resulting sequence.
 */
using System.Collections;
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;


namespace Norvatec.Mvvm.ViewModels.MassEdit.Players
{
	internal partial class TechnicalAndGoalKeeperViewModel : ViewModel, IItemFilterChain<Player>
	{
		/// <summary>
		/// Runs ResetFilters first, so all 25 backing fields hold a SetValue before any binding
		/// reads them or Apply passes them to ChangeValue.
		/// </summary>
		public TechnicalAndGoalKeeperViewModel() => ResetFilters();

		#region GoalKeeper

		/// <summary>
		/// Backing fields for the goalkeeping group. ResetFilters replaces each one as a whole
		/// rather than editing it in place, so the property setter is what carries the new instance
		/// to the view. Apply reads these through the properties, not the fields.
		/// </summary>
		private SetValue aerialAbility;
		public SetValue AerialAbility
		{
			get => aerialAbility;
			// RaiseAndSetIfChanged takes the field by reference, which is why this pattern repeats
			// for every property. A new attribute needs four things: a field, a property of this
			// form, a ChangeValue link in Apply and a line in ResetFilters.
			set => this.RaiseAndSetIfChanged(ref aerialAbility, value);
		}

		private SetValue commandOfArea;
		public SetValue CommandOfArea
		{
			get => commandOfArea;
			set => this.RaiseAndSetIfChanged(ref commandOfArea, value);
		}

		private SetValue communication;
		public SetValue Communication
		{
			get => communication;
			set => this.RaiseAndSetIfChanged(ref communication, value);
		}

		private SetValue eccentricity;
		public SetValue Eccentricity
		{
			get => eccentricity;
			set => this.RaiseAndSetIfChanged(ref eccentricity, value);
		}

		private SetValue handling;
		public SetValue Handling
		{
			get => handling;
			set => this.RaiseAndSetIfChanged(ref handling, value);
		}

		private SetValue kicking;
		public SetValue Kicking
		{
			get => kicking;
			set => this.RaiseAndSetIfChanged(ref kicking, value);
		}

		private SetValue oneOnOnes;
		public SetValue OneOnOnes
		{
			get => oneOnOnes;
			set => this.RaiseAndSetIfChanged(ref oneOnOnes, value);
		}

		private SetValue reflexes;
		public SetValue Reflexes
		{
			get => reflexes;
			set => this.RaiseAndSetIfChanged(ref reflexes, value);
		}

		private SetValue rushingOut;
		public SetValue RushingOut
		{
			get => rushingOut;
			set => this.RaiseAndSetIfChanged(ref rushingOut, value);
		}

		private SetValue tendencyToPunch;
		public SetValue TendencyToPunch
		{
			get => tendencyToPunch;
			set => this.RaiseAndSetIfChanged(ref tendencyToPunch, value);
		}

		private SetValue throwing;
		public SetValue Throwing
		{
			get => throwing;
			set => this.RaiseAndSetIfChanged(ref throwing, value);
		}

		#endregion GoalKeeper

		#region Technical

		/// <summary>
		/// Backing fields for the technical group, read by the second ChangeValue chain in Apply.
		/// The property names match the TechnicalAttributes members they are paired with, including
		/// the spellings Freekicks and Longthrows.
		/// </summary>
		private SetValue corners;
		public SetValue Corners
		{
			get => corners;
			set => this.RaiseAndSetIfChanged(ref corners, value);
		}
		private SetValue crossing;
		public SetValue Crossing
		{
			get => crossing;
			set => this.RaiseAndSetIfChanged(ref crossing, value);
		}

		private SetValue dribbling;
		public SetValue Dribbling
		{
			get => dribbling;
			set => this.RaiseAndSetIfChanged(ref dribbling, value);
		}

		private SetValue finishing;
		public SetValue Finishing
		{
			get => finishing;
			set => this.RaiseAndSetIfChanged(ref finishing, value);
		}

		private SetValue firstTouch;
		public SetValue FirstTouch
		{
			get => firstTouch;
			set => this.RaiseAndSetIfChanged(ref firstTouch, value);
		}

		private SetValue freekicks;
		public SetValue Freekicks
		{
			get => freekicks;
			set => this.RaiseAndSetIfChanged(ref freekicks, value);
		}

		private SetValue heading;
		public SetValue Heading
		{
			get => heading;
			set => this.RaiseAndSetIfChanged(ref heading, value);
		}

		private SetValue longShots;
		public SetValue LongShots
		{
			get => longShots;
			set => this.RaiseAndSetIfChanged(ref longShots, value);
		}

		private SetValue longthrows;
		public SetValue Longthrows
		{
			get => longthrows;
			set => this.RaiseAndSetIfChanged(ref longthrows, value);
		}

		private SetValue marking;
		public SetValue Marking
		{
			get => marking;
			set => this.RaiseAndSetIfChanged(ref marking, value);
		}

		private SetValue passing;
		public SetValue Passing
		{
			get => passing;
			set => this.RaiseAndSetIfChanged(ref passing, value);
		}

		private SetValue penaltyTaking;
		public SetValue PenaltyTaking
		{
			get => penaltyTaking;
			set => this.RaiseAndSetIfChanged(ref penaltyTaking, value);
		}

		private SetValue tackling;
		public SetValue Tackling
		{
			get => tackling;
			set => this.RaiseAndSetIfChanged(ref tackling, value);
		}

		private SetValue technique;
		public SetValue Technique
		{
			get => technique;
			set => this.RaiseAndSetIfChanged(ref technique, value);
		}

		#endregion Technical

		/// <summary>
		/// Builds its result by passing the sequence through one ChangeValue call per attribute.
		/// Each call gets that attribute's SetValue, a getter that reads the current value from a
		/// player and a setter that writes a new one. Callers receive whatever sequence the last
		/// call returns, so whether and when players change depends on ChangeValue.
		/// </summary>
		public IEnumerable<Player> Apply(IEnumerable<Player> items)
		{
			#region GoalKeeper

			// The eleven goalkeeping links come first, and each one feeds the next. The getter and
			// setter of a link must name the same attribute, or the value read and the value
			// written would belong to different members.
			items = items
				.ChangeValue(AerialAbility, p => p.GoalKeeperAttributes.AerialAbility, (p, value) => p.GoalKeeperAttributes.AerialAbility = value)
				.ChangeValue(CommandOfArea, p => p.GoalKeeperAttributes.CommandOfArea, (p, value) => p.GoalKeeperAttributes.CommandOfArea = value)
				.ChangeValue(Communication, p => p.GoalKeeperAttributes.Communication, (p, value) => p.GoalKeeperAttributes.Communication = value)
				.ChangeValue(Eccentricity, p => p.GoalKeeperAttributes.Eccentricity, (p, value) => p.GoalKeeperAttributes.Eccentricity = value)
				.ChangeValue(Handling, p => p.GoalKeeperAttributes.Handling, (p, value) => p.GoalKeeperAttributes.Handling = value)
				.ChangeValue(Kicking, p => p.GoalKeeperAttributes.Kicking, (p, value) => p.GoalKeeperAttributes.Kicking = value)
				.ChangeValue(OneOnOnes, p => p.GoalKeeperAttributes.OneOnOnes, (p, value) => p.GoalKeeperAttributes.OneOnOnes = value)
				.ChangeValue(Reflexes, p => p.GoalKeeperAttributes.Reflexes, (p, value) => p.GoalKeeperAttributes.Reflexes = value)
				.ChangeValue(RushingOut, p => p.GoalKeeperAttributes.RushingOut, (p, value) => p.GoalKeeperAttributes.RushingOut = value)
				.ChangeValue(TendencyToPunch, p => p.GoalKeeperAttributes.TendencyToPunch, (p, value) => p.GoalKeeperAttributes.TendencyToPunch = value)
				.ChangeValue(Throwing, p => p.GoalKeeperAttributes.Throwing, (p, value) => p.GoalKeeperAttributes.Throwing = value);

			#endregion GoalKeeper

			#region Technical

			// The fourteen technical links are chained onto the goalkeeping result, so items now
			// carries all 25 links; each getter and setter pair targets p.TechnicalAttributes.
			items = items
				.ChangeValue(Corners, p => p.TechnicalAttributes.Corners, (p, value) => p.TechnicalAttributes.Corners = value)
				.ChangeValue(Crossing, p => p.TechnicalAttributes.Crossing, (p, value) => p.TechnicalAttributes.Crossing = value)
				.ChangeValue(Dribbling, p => p.TechnicalAttributes.Dribbling, (p, value) => p.TechnicalAttributes.Dribbling = value)
				.ChangeValue(Finishing, p => p.TechnicalAttributes.Finishing, (p, value) => p.TechnicalAttributes.Finishing = value)
				.ChangeValue(FirstTouch, p => p.TechnicalAttributes.FirstTouch, (p, value) => p.TechnicalAttributes.FirstTouch = value)
				.ChangeValue(Freekicks, p => p.TechnicalAttributes.Freekicks, (p, value) => p.TechnicalAttributes.Freekicks = value)
				.ChangeValue(Heading, p => p.TechnicalAttributes.Heading, (p, value) => p.TechnicalAttributes.Heading = value)
				.ChangeValue(LongShots, p => p.TechnicalAttributes.LongShots, (p, value) => p.TechnicalAttributes.LongShots = value)
				.ChangeValue(Longthrows, p => p.TechnicalAttributes.Longthrows, (p, value) => p.TechnicalAttributes.Longthrows = value)
				.ChangeValue(Marking, p => p.TechnicalAttributes.Marking, (p, value) => p.TechnicalAttributes.Marking = value)
				.ChangeValue(Passing, p => p.TechnicalAttributes.Passing, (p, value) => p.TechnicalAttributes.Passing = value)
				.ChangeValue(PenaltyTaking, p => p.TechnicalAttributes.PenaltyTaking, (p, value) => p.TechnicalAttributes.PenaltyTaking = value)
				.ChangeValue(Tackling, p => p.TechnicalAttributes.Tackling, (p, value) => p.TechnicalAttributes.Tackling = value)
				.ChangeValue(Technique, p => p.TechnicalAttributes.Technique, (p, value) => p.TechnicalAttributes.Technique = value);

			#endregion Technical

			// Returns the chained sequence. Only the local parameter is reassigned, so the
			// caller's reference to its own sequence is left as it was.
			return items;
		}

		/// <summary>
		/// Every change goes back to a new SetValue on the attribute scale, 1 to 20, whose mode is
		/// Nothing, so the panel changes no value until one is set.
		/// </summary>
		public void ResetFilters()
		{
			// Each attribute gets a fresh instance rather than a reset of the existing one, so the
			// property setter runs and any earlier SetValue bound in the view is replaced. Minimum
			// 1 and Maximum 20 are the same for all 25 attributes.
			AerialAbility = new SetValue { Minimum = 1, Maximum = 20 };
			CommandOfArea = new SetValue { Minimum = 1, Maximum = 20 };
			Communication = new SetValue { Minimum = 1, Maximum = 20 };
			Eccentricity = new SetValue { Minimum = 1, Maximum = 20 };
			Handling = new SetValue { Minimum = 1, Maximum = 20 };
			Kicking = new SetValue { Minimum = 1, Maximum = 20 };
			OneOnOnes = new SetValue { Minimum = 1, Maximum = 20 };
			Reflexes = new SetValue { Minimum = 1, Maximum = 20 };
			RushingOut = new SetValue { Minimum = 1, Maximum = 20 };
			TendencyToPunch = new SetValue { Minimum = 1, Maximum = 20 };
			Throwing = new SetValue { Minimum = 1, Maximum = 20 };
			// The technical group starts here with the same bounds. The order of these assignments
			// follows the regions above and has no effect on Apply, which reads each property by
			// name.
			Corners = new SetValue { Minimum = 1, Maximum = 20 };
			Crossing = new SetValue { Minimum = 1, Maximum = 20 };
			Dribbling = new SetValue { Minimum = 1, Maximum = 20 };
			Finishing = new SetValue { Minimum = 1, Maximum = 20 };
			FirstTouch = new SetValue { Minimum = 1, Maximum = 20 };
			Freekicks = new SetValue { Minimum = 1, Maximum = 20 };
			Heading = new SetValue { Minimum = 1, Maximum = 20 };
			LongShots = new SetValue { Minimum = 1, Maximum = 20 };
			Longthrows = new SetValue { Minimum = 1, Maximum = 20 };
			Marking = new SetValue { Minimum = 1, Maximum = 20 };
			Passing = new SetValue { Minimum = 1, Maximum = 20 };
			PenaltyTaking = new SetValue { Minimum = 1, Maximum = 20 };
			Tackling = new SetValue { Minimum = 1, Maximum = 20 };
			// Last of the 25 assignments; after this line, every property that Apply reads holds a
			// new SetValue.
			Technique = new SetValue { Minimum = 1, Maximum = 20 };
		}
	}
}
