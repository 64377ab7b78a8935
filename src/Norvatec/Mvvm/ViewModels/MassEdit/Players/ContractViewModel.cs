/*
 * Holds the contract part of a player mass-edit panel: the choices a view binds to, and the step
 * that writes them onto a list of players. The constructor calls ResetFilters, so every bound
 * property has a value before a view reads it. Apply runs three changes in turn on the same
 * sequence through the extension helpers. It returns that sequence so the next filter in a chain
 * can take it.
 */
namespace Norvatec.Mvvm.ViewModels.MassEdit.Players {
	using Norvatec.Framework.GameObjects;
	using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;
	using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	internal class ContractViewModel : ViewModel, IItemFilterChain<Player> {
		private IGameEntity gameContext;
		private IEnumerable<ContractExpirationStatus> contractExpirationStatus;
		private IEnumerable<PersonContractType> availableContractTypes;
		private ContractExpirationStatus selectedContractExpirationStatus;
		private PersonContractType selectedContractType;
		private SetValue value;
		private SetValue wages;

		public ContractViewModel() => ResetFilters();

		public void UpdateDataFromGameContext(IGameEntity gameContext) => this.gameContext = gameContext;

		public IEnumerable<ContractExpirationStatus> ContractExpirationStatus {
			get => this.contractExpirationStatus;
			set => this.RaiseAndSetIfChanged(ref contractExpirationStatus, value);
		}
		public IEnumerable<PersonContractType> AvailableContractTypes {
			get => this.availableContractTypes;
			set => this.RaiseAndSetIfChanged(ref availableContractTypes, value);
		}
		public ContractExpirationStatus SelectedContractExpirationStatus {
			get => this.selectedContractExpirationStatus;
			set => this.RaiseAndSetIfChanged(ref selectedContractExpirationStatus, value);
		}
		public PersonContractType SelectedContractType {
			get => this.selectedContractType;
			set => this.RaiseAndSetIfChanged(ref selectedContractType, value);
		}
		public SetValue Value {
			get => this.value;
			set => this.RaiseAndSetIfChanged(ref this.value, value);
		}
		public SetValue Wages {
			get => this.wages;
			set => this.RaiseAndSetIfChanged(ref wages, value);
		}

		/// <summary>
		/// Changes the players in place and returns the same sequence: the market value, then the
		/// wage and contract type of the players who have a contract. The expiry choice changes
		/// nothing here.
		/// </summary>
		public IEnumerable<Player> Apply(IEnumerable<Player> items) {
			items.ChangeValue(Value, player => player.Value, (player, value) => player.Value = value);
			items.ChangeValue(Wages, player => player.HasContract, player => player.Contract.WagePerWeek, (player, value) => player.Contract.WagePerWeek = value);

			// Stays null for Unset and for any member the switch does not list, and its HasValue
			// is what SetValue receives as its condition.
			ContractType? contractType = null;
			switch (SelectedContractType) {
				case PersonContractType.Youth:
					contractType = ContractType.Youth;
					break;
				case PersonContractType.Amateur:
					contractType = ContractType.Amateur;
					break;
				case PersonContractType.PartTime:
					contractType = ContractType.PartTime;
					break;
				case PersonContractType.FullTime:
					contractType = ContractType.FullTime;
					break;
			}

			items.SetValue(contractType.HasValue, player => {
				// Contract is only touched after HasContract is checked, so players without a
				// contract get no contract type.
				if (player.HasContract) {
					player.Contract.ContractType = contractType.Value;
				}
			});

			// The input sequence itself comes back, not a copy, so callers see the same player
			// objects that were changed.
			return items;
		}

		public void ResetFilters() {
			// OrderBy on an enum compares the underlying numbers, so both lists follow the numeric
			// values of the members, not their names.
			ContractExpirationStatus = Enum.GetValues(typeof(ContractExpirationStatus)).Cast<ContractExpirationStatus>().OrderBy(p => p);
			AvailableContractTypes = Enum.GetValues(typeof(PersonContractType)).Cast<PersonContractType>().OrderBy(p => p);
			// The full int range puts no bound of its own on the market value or wage a user can
			// choose.
			Value = new SetValue { Minimum = int.MinValue, Maximum = int.MaxValue };
			Wages = new SetValue { Minimum = int.MinValue, Maximum = int.MaxValue };
			// Inside this class the bare name ContractExpirationStatus resolves to the list
			// property, not the enum, so the member needs the namespace-qualified path.
			SelectedContractExpirationStatus = AdvancedSearch.Enums.ContractExpirationStatus.Unset;
			SelectedContractType = PersonContractType.Unset;
		}
	}
}
