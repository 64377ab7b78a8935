/*
 * Narrows a list of staff members by contract details for an advanced search panel: expiry status,
 * job type, weekly wage range and contract team. Filter chains these filters in a fixed order, and
 * each one narrows the sequence with a lazy Where. A null list is returned unchanged. The team
 * choice comes from a search dialog opened by SelectTeamCommand and is kept both as a Team object
 * and as its shown name. UpdateDataFromGameContext supplies the game data that the dated expiry
 * filters and the team lookup read.
 */
using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers
{
	internal partial class ContractViewModel : ViewModel, IItemFilter<Staff>
	{
		/// <summary>
		/// Null until UpdateDataFromGameContext is called, and while it is null the dated expiry
		/// choices keep every staff member. It is also handed to the team search dialog.
		/// </summary>
		private IGameEntity gameContext;

		private IEnumerable<ContractExpirationStatus> contractExpirationStatus;
		private IEnumerable<PersonJobType> availableJobTypes;
		private ContractExpirationStatus selectedContractExpirationStatus;
		private PersonJobType selectedJobType;
		private string contractTeamName;
		/// <summary>
		/// The range is skipped when Lower equals Higher or when Higher is not above 0; see
		/// ShouldApplyRangeFilter.
		/// </summary>
		private RangeValues wages;
		/// <summary>
		/// Kept in step with ContractTeamName. Null means no team filter.
		/// </summary>
		private Team selectedTeam;

		public ICommand SelectTeamCommand { get; set; }

		public ContractViewModel()
		{
			SelectTeamCommand = new RelayCommand(ChangeTeam, true);
			// Fills the option lists and puts every choice in the state that keeps all staff.
			ResetFilters();
		}

		public void UpdateDataFromGameContext(IGameEntity gameContext)
		{
			this.gameContext = gameContext;

			// Runs after the field is stored, because the lookup searches the new data.
			TryToKeepSelectedTeam();
		}

		#region Visuals
		public IEnumerable<ContractExpirationStatus> ContractExpirationStatus
		{
			get => contractExpirationStatus;
			set => this.RaiseAndSetIfChanged(ref contractExpirationStatus, value);
		}

		public IEnumerable<PersonJobType> AvailableJobTypes
		{
			get => availableJobTypes;
			set => this.RaiseAndSetIfChanged(ref availableJobTypes, value);
		}

		public ContractExpirationStatus SelectedContractExpirationStatus
		{
			get => selectedContractExpirationStatus;
			set => this.RaiseAndSetIfChanged(ref selectedContractExpirationStatus, value);
		}

		public PersonJobType SelectedJobType
		{
			get => selectedJobType;
			set => this.RaiseAndSetIfChanged(ref selectedJobType, value);
		}

		public string ContractTeamName
		{
			get => contractTeamName;
			set => this.RaiseAndSetIfChanged(ref contractTeamName, value);
		}

		public RangeValues Wages
		{
			get => wages;
			set => this.RaiseAndSetIfChanged(ref wages, value);
		}
		#endregion

		public IEnumerable<Staff> Filter(IEnumerable<Staff> items)
		{
			if (items != null)
			{
				items = FilterByContractExpirationStatus(items);
				items = FilterByJobType(items);
				
				if (ShouldApplyRangeFilter(Wages))
				{
					// Staff without a contract are dropped only when the wage filter applies,
					// since the wage is read from Contract.
					items = items.Where(player => player.HasContract)
							     .FilterRange(Wages, player => player.Contract.WagePerWeek);
				}

				items = FilterByTeam(items);
			}

			return items;
		}

		/// <summary>
		/// A null range gives false. For example, 500 to 500 gives false, 0 to 1000 gives true, and
		/// -10 to 0 gives false because Higher is not above 0.
		/// </summary>
		private bool ShouldApplyRangeFilter(RangeValues range)
		{
			if (range is object)
			{
				if (!(range.Lower == range.Higher))
				{
					return range.Higher > 0;
				}
			}

			return false;
		}

		private IEnumerable<Staff> FilterByJobType(IEnumerable<Staff> items)
		{
			if (SelectedJobType == PersonJobType.NotSpecified)
			{
				return items;
			}

			// An enum-to-enum cast converts by underlying number, so each PersonJobType maps to
			// the JobType with the same number.
			var jobType = (JobType)SelectedJobType;
			return items.Where(staff => staff.HasContract && staff.Contract.JobType == jobType);
		}

		/// <summary>
		/// TimeSpan.Days counts whole days. A contract ending today or earlier has 0 or fewer days
		/// and gives false, so expired contracts never count as expiring. With a limit of 183, an
		/// expiry 100 days ahead gives true and one 200 days ahead gives false. A null staff member
		/// or contract also gives false.
		/// </summary>
		private bool ContractExpiresInNumberOfDays(Staff staff, DateTime currentIngameDate, int daysDifference)
		{
			const int NoDaysRemaining = 0;

			var contract = staff is object ? staff.Contract : null;

			if (contract != null)
			{
				var contractExpiryDate = contract.ContractExpiryDate;

				var daysRemaining = contractExpiryDate.Subtract(currentIngameDate);

				if (daysRemaining.Days > NoDaysRemaining)
				{
					return daysRemaining.Days <= daysDifference;
				}
			}

			return false;
		}

		private IEnumerable<Staff> FilterByTeam(IEnumerable<Staff> items)
		{
			if (selectedTeam == null)
			{
				return items;
			}

			// A staff member matches through either their contract's team or their national team.
			bool filterClause(Staff staff) => StaffHasContractWithSelectedTeam(staff.Contract, staff.NationalTeam);
			return items.Where(filterClause);
		}

		private bool StaffHasContractWithSelectedTeam(Contract contract, Team nationalTeam)
		{
			if (contract != null)
			{
				// Teams are compared by Address rather than by object reference.
				return nationalTeam == null ? contract.TeamPointer == selectedTeam.Address :
											  nationalTeam.Address == selectedTeam.Address || contract.TeamPointer == selectedTeam.Address;
			}

			return false;
		}

		private void ChangeTeam()
		{
			// IncludeAnEmptyResult lets the user pick no team. A result whose Object is not a Team
			// clears the choice in ChangeTeam_Completed.
			var vm = new SearchItemsViewModel(gameContext, SearchItemType.Teams)
			{
				Title = LanguageText.GetText("/MainWindow/SearchMessages/Club/Title/@Name"),
				Description = LanguageText.GetText("/MainWindow/SearchMessages/Club/Message/@Name"),
				IncludeAnEmptyResult = true
			};

			CacheHolder.Cache.ShowSearchItemsDialog(vm, ChangeTeam_Completed, CacheHolder.Cache.AdvancedSearchDialogId);
		}

		private void ChangeTeam_Completed(SearchItemResultViewModel item)
		{
			// A null result leaves the current team unchanged.
			if (item is null)
			{
				return;
			}

			var team = item.Object as Team;

			if (team is object)
			{
				selectedTeam = team;
				// The shown name is what TryToKeepSelectedTeam uses to find the team again in new
				// data.
				ContractTeamName = team.ToString();
			}
			else
			{
				selectedTeam = null;
				ContractTeamName = string.Empty;
			}
		}

		private void TryToKeepSelectedTeam()
		{
			// The team is looked up again by its shown name in the new data. If it isn't found,
			// the team and its name are cleared.
			if (LookupClosures.TryGetTeam(gameContext, ContractTeamName, out Team team))
			{
				selectedTeam = team;
			}
			else
			{
				selectedTeam = null;
				ContractTeamName = string.Empty;
			}
		}

		/// <summary>
		/// Clears the team, job and expiry choices and sets the wage range to 0 to 0, which Filter
		/// skips, so the panel keeps every staff member.
		/// </summary>
		public void ResetFilters()
		{
			ContractExpirationStatus = Enum.GetValues(typeof(ContractExpirationStatus)).Cast<ContractExpirationStatus>().OrderBy(p => p).ToList();
			// NotSpecified shares its value with Unset, so Distinct lists it once.
			AvailableJobTypes = Enum.GetValues(typeof(PersonJobType)).Cast<PersonJobType>().Distinct().OrderBy(p => p).ToList();
			SelectedContractExpirationStatus = AdvancedSearch.Enums.ContractExpirationStatus.Unset;
			SelectedJobType = PersonJobType.NotSpecified;
			Wages = new RangeValues();
			selectedTeam = null;
			ContractTeamName = string.Empty;
		}

		/// <summary>
		/// Unset keeps every staff member. A free one has no contract; the other choices compare
		/// the contract's expiry with the game's date, and skip the filter while no game is loaded.
		/// </summary>
		private IEnumerable<Staff> FilterByContractExpirationStatus(IEnumerable<Staff> items)
		{
			switch (SelectedContractExpirationStatus)
			{
				case AdvancedSearch.Enums.ContractExpirationStatus.FreePlayer:
					return items.Where(staff => !staff.HasContract);
				case AdvancedSearch.Enums.ContractExpirationStatus.ContractExpired:
					if (gameContext == null)
					{
						return items;
					}

					// The check uses <=, so a contract ending exactly on the current date counts
					// as expired. ContractExpiresInNumberOfDays needs more than 0 days left, so
					// the two choices never match the same contract.
					return items.Where(staff => staff.HasContract
						&& staff.Contract.ContractExpiryDate <= gameContext.CurrentDate);
				case AdvancedSearch.Enums.ContractExpirationStatus.ContractExpiring6Mon:
					if (gameContext == null)
					{
						return items;
					}

					// 183 days stands for the six months named by this case.
					return items.Where(staff => ContractExpiresInNumberOfDays(staff, gameContext.CurrentDate, 183));
				case AdvancedSearch.Enums.ContractExpirationStatus.ContractExpiring1Year:
					if (gameContext == null)
					{
						return items;
					}

					// 365 days stands for the year named by this case.
					return items.Where(staff => ContractExpiresInNumberOfDays(staff, gameContext.CurrentDate, 365));
				default:
					return items;
			}
		}
	}
}
