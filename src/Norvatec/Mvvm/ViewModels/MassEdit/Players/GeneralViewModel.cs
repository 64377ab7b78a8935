/*
 * A mass-edit view model that holds, for a set of player fields, a SetValue range, a nationality
 * choice and per-position values, and writes them onto a sequence of players when Apply runs.
 * Every property raises a ReactiveUI change notification, so bound controls follow each change.
 * UpdateDataFromGameContext stores the game entity and rebuilds the country list. Apply later uses
 * that stored entity to resolve the chosen nationality. ResetFilters puts every setting back to
 * its starting state, and the constructor calls it, so a new instance begins there too.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
using Norvatec.Mvvm.ViewModels.MassEdit.Players;
using Norvatec.Mvvm.ViewModels.Nations;
using ReactiveUI;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Players
{
	internal class GeneralViewModel : ViewModel, IItemFilterChain<Player>
	{
		/// <summary>
		/// Running ResetFilters here means every SetValue property holds a range from the start,
		/// not null.
		/// </summary>
		public GeneralViewModel() => ResetFilters();
		/// <summary>
		/// The last context passed to UpdateDataFromGameContext, null until then. Apply reads it to
		/// turn the selected nationality into a nation object.
		/// </summary>
		private IGameEntity gameContext;

		/// <summary>
		/// Filled from NationListBuilder.GetNationsWithNone. TryToKeepNationalitySelection searches
		/// this list when it re-matches Nationality.
		/// </summary>
		private IEnumerable<NationNameViewModel> availableCountries;

		public IEnumerable<NationNameViewModel> AvailableCountries
		{
			get => availableCountries;
			set => this.RaiseAndSetIfChanged(ref availableCountries, value);
		}

		private SetValue age;

		public SetValue Age
		{
			get => age;
			set => this.RaiseAndSetIfChanged(ref age, value);
		}

		private NationNameViewModel nation;

		public NationNameViewModel Nationality
		{
			get => nation;
			set => this.RaiseAndSetIfChanged(ref nation, value);
		}

		private SetValue intCaps;

		public SetValue IntCaps
		{
			get => intCaps;
			set => this.RaiseAndSetIfChanged(ref intCaps, value);
		}

		private SetValue intGoals;

		public SetValue IntGoals
		{
			get => intGoals;
			set => this.RaiseAndSetIfChanged(ref intGoals, value);
		}

		private SetValue homeReputation;

		public SetValue HomeReputation
		{
			get => homeReputation;
			set => this.RaiseAndSetIfChanged(ref homeReputation, value);
		}

		private SetValue currentReputation;

		public SetValue CurrentReputation
		{
			get => currentReputation;
			set => this.RaiseAndSetIfChanged(ref currentReputation, value);
		}

		private SetValue worldReputation;

		public SetValue WorldReputation
		{
			get => worldReputation;
			set => this.RaiseAndSetIfChanged(ref worldReputation, value);
		}

		private SetValue currentAbility;

		public SetValue CurrentAbility
		{
			get => currentAbility;
			set => this.RaiseAndSetIfChanged(ref currentAbility, value);
		}

		private SetValue potentialAbility;

		public SetValue PotentialAbility
		{
			get => potentialAbility;
			set => this.RaiseAndSetIfChanged(ref potentialAbility, value);
		}

		/// <summary>
		/// When true, Apply skips the CurrentAbility and PotentialAbility ranges and copies each
		/// player's potential ability into current ability instead.
		/// </summary>
		private bool matchCaToPa;

		public bool MatchCaToPa
		{
			get => matchCaToPa;
			set => this.RaiseAndSetIfChanged(ref matchCaToPa, value);
		}

		/// <summary>
		/// This and each later position value use 0 to mean "leave unchanged". A positive value is
		/// cast to sbyte and written to every player. For example, 15 sets each player's Goalkeeper
		/// rating to 15.
		/// </summary>
		private int gkPositionValue;

		public int GKPositionValue
		{
			get => gkPositionValue;
			set => this.RaiseAndSetIfChanged(ref gkPositionValue, value);
		}

		private int swPositionValue;

		public int SWPositionValue
		{
			get => swPositionValue;
			set => this.RaiseAndSetIfChanged(ref swPositionValue, value);
		}

		private int dcPositionValue;

		public int DCPositionValue
		{
			get => dcPositionValue;
			set => this.RaiseAndSetIfChanged(ref dcPositionValue, value);
		}

		private int dlPositionValue;

		public int DLPositionValue
		{
			get => dlPositionValue;
			set => this.RaiseAndSetIfChanged(ref dlPositionValue, value);
		}

		private int drPositionValue;

		public int DRPositionValue
		{
			get => drPositionValue;
			set => this.RaiseAndSetIfChanged(ref drPositionValue, value);
		}

		private int wblPositionValue;

		public int WBLPositionValue
		{
			get => wblPositionValue;
			set => this.RaiseAndSetIfChanged(ref wblPositionValue, value);
		}

		private int wbrPositionValue;

		public int WBRPositionValue
		{
			get => wbrPositionValue;
			set => this.RaiseAndSetIfChanged(ref wbrPositionValue, value);
		}

		private int dmcPositionValue;

		public int DMCPositionValue
		{
			get => dmcPositionValue;
			set => this.RaiseAndSetIfChanged(ref dmcPositionValue, value);
		}

		private int mrPositionValue;

		public int MRPositionValue
		{
			get => mrPositionValue;
			set => this.RaiseAndSetIfChanged(ref mrPositionValue, value);
		}

		private int mlPositionValue;

		public int MLPositionValue
		{
			get => mlPositionValue;
			set => this.RaiseAndSetIfChanged(ref mlPositionValue, value);
		}

		private int mcPositionValue;

		public int MCPositionValue
		{
			get => mcPositionValue;
			set => this.RaiseAndSetIfChanged(ref mcPositionValue, value);
		}

		private int amrPositionValue;

		public int AMRPositionValue
		{
			get => amrPositionValue;
			set => this.RaiseAndSetIfChanged(ref amrPositionValue, value);
		}

		private int amlPositionValue;

		public int AMLPositionValue
		{
			get => amlPositionValue;
			set => this.RaiseAndSetIfChanged(ref amlPositionValue, value);
		}

		private int amcPositionValue;

		public int AMCPositionValue
		{
			get => amcPositionValue;
			set => this.RaiseAndSetIfChanged(ref amcPositionValue, value);
		}

		private int stPositionValue;

		public int STPositionValue
		{
			get => stPositionValue;
			set => this.RaiseAndSetIfChanged(ref stPositionValue, value);
		}

		/// <summary>
		/// A null context is still stored, replacing any earlier one. The country list and the
		/// nationality selection are then left as they were.
		/// </summary>
		public void UpdateDataFromGameContext(IGameEntity gameContext)
		{
			this.gameContext = gameContext;
			if (this.gameContext != null)
			{
				// The list is rebuilt before the re-match because TryToKeepNationalitySelection
				// looks for the current selection in this new list.
				AvailableCountries = NationListBuilder.GetNationsWithNone(this.gameContext);
				TryToKeepNationalitySelection();
			}
		}

		/// <summary>
		/// Each step hands the same items to an extension helper with a SetValue range or a
		/// condition, and the method returns the sequence it was given. Each setter narrows the
		/// value with a cast to the field's type: int for age, byte for caps and goals, short for
		/// reputations and abilities.
		/// </summary>
		public IEnumerable<Player> Apply(IEnumerable<Player> items)
		{
			items.ChangeValue(Age, item => item.Age, (item, value) => item.Age = (int)value);
			items.ChangeValue(IntCaps, item => item.IntCaps, (item, value) => item.IntCaps = (byte)value);
			items.ChangeValue(IntGoals, item => item.IntGoals, (item, value) => item.IntGoals = (byte)value);
			items.ChangeValue(CurrentReputation, item => item.CurrentReputation, (item, value) => item.CurrentReputation = (short)value);
			items.ChangeValue(WorldReputation, item => item.WorldReputation, (item, value) => item.WorldReputation = (short)value);
			items.ChangeValue(HomeReputation, item => item.HomeReputation, (item, value) => item.HomeReputation = (short)value);
			// The two branches exclude each other. The ability ranges have no effect while
			// MatchCaToPa is set, and that holds even when they differ from their defaults.
			if (MatchCaToPa)
			{
				items.SetValue(player => player.CurrentAbility = player.PotentialAbility);
			}
			else
			{
				items.ChangeValue(CurrentAbility, player => player.CurrentAbility, (player, value) => player.CurrentAbility = (short)value);
				items.ChangeValue(PotentialAbility, player => player.PotentialAbility, (player, value) => player.PotentialAbility = (short)value);
			}
			// With no selection, or with a selection whose GetId is zero or less, each player's
			// nation stays unchanged.
			if (Nationality != null && Nationality.GetId() > 0)
			{
				// The selection's name and id are resolved against the stored gameContext. If the
				// lookup fails, or yields null, no player's nation is touched.
				if (LookupClosures.TryGetNation(gameContext, Nationality.Name, Nationality.Id, out var nationToReplace))
				{
					items.SetValue(nationToReplace != null, p => p.Nation = nationToReplace);
				}
			}
			// These run after the general fields and abilities. Each writes a single position, so
			// several positions can be set in one Apply and zero-valued ones are skipped.
			items.SetValue(GKPositionValue > 0, p => p.Positions.Goalkeeper = (sbyte)GKPositionValue);
			items.SetValue(SWPositionValue > 0, p => p.Positions.Sweeper = (sbyte)SWPositionValue);
			items.SetValue(DCPositionValue > 0, p => p.Positions.DefenderCentral = (sbyte)DCPositionValue);
			items.SetValue(DLPositionValue > 0, p => p.Positions.DefenderLeft = (sbyte)DLPositionValue);
			items.SetValue(DRPositionValue > 0, p => p.Positions.DefenderRight = (sbyte)DRPositionValue);
			items.SetValue(WBLPositionValue > 0, p => p.Positions.WingBackLeft = (sbyte)WBLPositionValue);
			items.SetValue(WBRPositionValue > 0, p => p.Positions.WingBackRight = (sbyte)WBRPositionValue);
			items.SetValue(DMCPositionValue > 0, p => p.Positions.DefensiveMidfielder = (sbyte)DMCPositionValue);
			items.SetValue(MRPositionValue > 0, p => p.Positions.MidfielderRight = (sbyte)MRPositionValue);
			items.SetValue(MLPositionValue > 0, p => p.Positions.MidfielderLeft = (sbyte)MLPositionValue);
			items.SetValue(MCPositionValue > 0, p => p.Positions.MidfielderCentral = (sbyte)MCPositionValue);
			items.SetValue(AMRPositionValue > 0, p => p.Positions.AttackingMidRight = (sbyte)AMRPositionValue);
			items.SetValue(AMLPositionValue > 0, p => p.Positions.AttackingMidLeft = (sbyte)AMLPositionValue);
			items.SetValue(AMCPositionValue > 0, p => p.Positions.AttackingMidCentral = (sbyte)AMCPositionValue);
			items.SetValue(STPositionValue > 0, p => p.Positions.Striker = (sbyte)STPositionValue);
			return items;
		}

		/// <summary>
		/// The starting ranges are Age 0–100, international caps and goals 0–250, the three
		/// reputations 0–10000, and both abilities 0–200. The other settings go back to their
		/// neutral values: no nationality, no CA/PA matching, and 0 ("no change") for every
		/// position.
		/// </summary>
		public void ResetFilters()
		{
			Nationality = null;
			Age = new SetValue { Minimum = 0, Maximum = 100 };
			IntCaps = new SetValue { Minimum = 0, Maximum = 250 };
			IntGoals = new SetValue { Minimum = 0, Maximum = 250 };
			HomeReputation = new SetValue { Minimum = 0, Maximum = 10000 };
			CurrentReputation = new SetValue { Minimum = 0, Maximum = 10000 };
			WorldReputation = new SetValue { Minimum = 0, Maximum = 10000 };
			CurrentAbility = new SetValue { Minimum = 0, Maximum = 200 };
			PotentialAbility = new SetValue { Minimum = 0, Maximum = 200 };
			MatchCaToPa = false;
			GKPositionValue = 0;
			SWPositionValue = 0;
			DCPositionValue = 0;
			DLPositionValue = 0;
			DRPositionValue = 0;
			WBLPositionValue = 0;
			WBRPositionValue = 0;
			DMCPositionValue = 0;
			MRPositionValue = 0;
			MLPositionValue = 0;
			MCPositionValue = 0;
			AMRPositionValue = 0;
			AMLPositionValue = 0;
			AMCPositionValue = 0;
			STPositionValue = 0;
		}

		/// <summary>
		/// Looks up the current selection by name and id in AvailableCountries and replaces it with
		/// the matching list entry, so Nationality refers to an object from the current list. If
		/// there is no match, or nothing was selected, the selection is cleared, which also means
		/// Apply will not change nations.
		/// </summary>
		private void TryToKeepNationalitySelection()
		{
			if (Nationality != null && LookupClosures.TryGetNationName(AvailableCountries, Nationality.Name, Nationality.Id, out var nationOnList))
			{
				Nationality = nationOnList;
			}
			else
			{
				Nationality = null;
			}
		}
	}
}
