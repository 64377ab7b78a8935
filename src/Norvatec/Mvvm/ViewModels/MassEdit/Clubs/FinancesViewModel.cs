/*
 * Backs a mass-edit panel for club finances. Each finance figure has its own SetValue, and the
 * benefactor type has a chosen option. Apply passes the club sequence through one ChangeValue call
 * per figure and then through SetSugarDaddy. Each ChangeValue call gets the panel's SetValue, a
 * guard that skips clubs without a Finances object, a getter and a setter. The constructor runs
 * ResetFilters, so every property holds a value before Apply is first called.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Clubs
{
	internal partial class FinancesViewModel : ViewModel, IItemFilterChain<Club>
	{
		private SetValue balance;

		private SetValue seasonTransferBudget;

		private SetValue remainingTransferBudget;

		private SetValue wageBudget;

		private SetValue averageMatchTicketPrice;

		private SetValue stadiumRentalPerYear;

		/// <summary>
		/// These are the options offered for the benefactor choice. ResetFilters fills it with each
		/// distinct enum value in ascending order.
		/// </summary>
		private IEnumerable<ClubSugarDaddyType> availableSugarDaddyTypes;

		/// <summary>
		/// Any means SetSugarDaddy leaves clubs untouched; any other value is written to every club
		/// that has finances.
		/// </summary>
		private ClubSugarDaddyType selectedSugarDaddyType;

		public FinancesViewModel()
		{
			ResetFilters();
		}

		public SetValue Balance
		{
			get
			{
				return balance;
			}
			set
			{
				// Each setter passes its field and its own property name to RaiseAndSetIfChanged,
				// so the name string has to match the property it belongs to.
				this.RaiseAndSetIfChanged(ref balance, value, "Balance");
			}
		}

		public SetValue SeasonTransferBudget
		{
			get
			{
				return seasonTransferBudget;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref seasonTransferBudget, value, "SeasonTransferBudget");
			}
		}

		public SetValue RemainingTransferBudget
		{
			get
			{
				return remainingTransferBudget;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref remainingTransferBudget, value, "RemainingTransferBudget");
			}
		}

		public SetValue WageBudget
		{
			get
			{
				return wageBudget;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref wageBudget, value, "WageBudget");
			}
		}

		public SetValue AverageMatchTicketPrice
		{
			get
			{
				return averageMatchTicketPrice;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref averageMatchTicketPrice, value, "AverageMatchTicketPrice");
			}
		}

		public SetValue StadiumRentalPerYear
		{
			get
			{
				return stadiumRentalPerYear;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref stadiumRentalPerYear, value, "StadiumRentalPerYear");
			}
		}

		public IEnumerable<ClubSugarDaddyType> AvailableSugarDaddyTypes
		{
			get
			{
				return availableSugarDaddyTypes;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref availableSugarDaddyTypes, value, "AvailableSugarDaddyTypes");
			}
		}

		public ClubSugarDaddyType SelectedSugarDaddyType
		{
			get
			{
				return selectedSugarDaddyType;
			}
			set
			{
				this.RaiseAndSetIfChanged(ref selectedSugarDaddyType, value, "SelectedSugarDaddyType");
			}
		}

		public IEnumerable<Club> Apply(IEnumerable<Club> items)
		{
			// The average ticket price is the only figure handled through a float setter; the
			// others use long setters. Every step repeats the Finances null check, so a club
			// without finances keeps its values.
			items = items.ChangeValue(Balance, (Club p) => p.Finances != null, (Club p) => p.Finances.Balance, delegate (Club p, long value)
			{
				p.Finances.Balance = value;
			}).ChangeValue(SeasonTransferBudget, (Club p) => p.Finances != null, (Club p) => p.Finances.SeasonTransferBudget, delegate (Club p, long value)
			{
				p.Finances.SeasonTransferBudget = value;
			})
				.ChangeValue(RemainingTransferBudget, (Club p) => p.Finances != null, (Club p) => p.Finances.RemainingTransferBudget, delegate (Club p, long value)
				{
					p.Finances.RemainingTransferBudget = value;
				})
				.ChangeValue(WageBudget, (Club p) => p.Finances != null, (Club p) => p.Finances.WageBudget, delegate (Club p, long value)
				{
					p.Finances.WageBudget = value;
				})
				.ChangeValue(AverageMatchTicketPrice, (Club p) => p.Finances != null, (Club p) => p.Finances.AverageMatchTicketPrice, delegate (Club p, float value)
				{
					p.Finances.AverageMatchTicketPrice = value;
				})
				.ChangeValue(StadiumRentalPerYear, (Club p) => p.Finances != null, (Club p) => p.Finances.StadiumRentalPerYear, delegate (Club p, long value)
				{
					p.Finances.StadiumRentalPerYear = value;
				});
			// The benefactor is applied after all figures, on the sequence the ChangeValue chain
			// returned.
			items = SetSugarDaddy(items);
			return items;
		}

		private IEnumerable<Club> SetSugarDaddy(IEnumerable<Club> items)
		{
			// Any returns the input as it is, so no benefactor is written.
			if (SelectedSugarDaddyType == ClubSugarDaddyType.Any)
			{
				return items;
			}
			// None is the fallback: a selected value that the switch does not name ends up writing
			// None to each club with finances.
			SugarDaddyType sugarDaddyType = SugarDaddyType.None;
			switch (SelectedSugarDaddyType)
			{
				case ClubSugarDaddyType.FrontEnd:
					sugarDaddyType = SugarDaddyType.FrontEnd;
					break;
				case ClubSugarDaddyType.BackEnd:
					sugarDaddyType = SugarDaddyType.BackEnd;
					break;
				case ClubSugarDaddyType.Underwriter:
					sugarDaddyType = SugarDaddyType.Underwriter;
					break;
				case ClubSugarDaddyType.UnderwritterExpectsReturn:
					sugarDaddyType = SugarDaddyType.UnderwritterExpectsReturn;
					break;
			}
			// This walks the sequence at once rather than deferring, then returns the same
			// sequence object it was given.
			using (IEnumerator<Club> enumerator = items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Finances finances = enumerator.Current.Finances;
					if (finances != null)
					{
						finances.SugarDaddy = sugarDaddyType;
					}
				}
			}
			return items;
		}

		/// <summary>
		/// Every change goes back to a new SetValue whose mode is Nothing, and the benefactor
		/// choice to Any, so the panel changes no club. The balance may go below zero; the budgets,
		/// price and rent may not.
		/// </summary>
		public void ResetFilters()
		{
			Balance = new SetValue { Minimum = int.MinValue, Maximum = int.MaxValue };
			SeasonTransferBudget = new SetValue { Minimum = 0, Maximum = int.MaxValue };
			RemainingTransferBudget = new SetValue { Minimum = 0, Maximum = int.MaxValue };
			WageBudget = new SetValue { Minimum = 0, Maximum = int.MaxValue };
			AverageMatchTicketPrice = new SetValue { Minimum = 0, Maximum = int.MaxValue };
			StadiumRentalPerYear = new SetValue { Minimum = 0, Maximum = int.MaxValue };
			// Any shares its value with Unset, so Distinct lists it once.
			AvailableSugarDaddyTypes = System.Enum.GetValues(typeof(ClubSugarDaddyType)).Cast<ClubSugarDaddyType>().Distinct().OrderBy(p => p).ToList();
			SelectedSugarDaddyType = ClubSugarDaddyType.Any;
		}
	}
}
