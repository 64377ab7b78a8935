/*
 * Holds the contract-related criteria of a player search panel and applies them to a sequence of
 * players. The UI binds to the properties, and each setter goes through RaiseAndSetIfChanged.
 * Filter chains the team, contract type, team status, transfer status, expiry and clause filters,
 * then the value, asking value and wage ranges, so a player must pass every active one. The club
 * comes from a search dialog opened by SelectTeamCommand. UpdateDataFromGameContext supplies the
 * game that both that dialog and the date-based expiry filters read.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Input;
using Avalonia.Media;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Clubs;
using Norvatec.Mvvm.ViewModels.Search;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Players
{
	internal partial class ContractViewModel : ViewModel, IItemFilter<Player>
	{
		/// <summary>
		/// Null until UpdateDataFromGameContext is called. It is passed to the club search and
		/// gives the current in-game date to the expiry filters.
		/// </summary>
		private IGameEntity gameContext;

		/// <summary>
		/// Null ignores the clause, true requires it and false requires it to be absent;
		/// FilterContractClausules adds a filter only for a flag that is not null.
		/// </summary>
		private bool? hasMinimumRelease;
		private bool? hasNonPromotionRelease;
		private bool? hasPromotionWageRise;
		private bool? hasRelegationRelease;
		private bool? hasRelegationWageDrop;
		private bool? hasYearlyWageRise;

		/// <summary>
		/// Ranges for each clause's value. They are read only when the matching flag is true and
		/// ShouldApplyRangeFilter accepts the range.
		/// </summary>
		private RangeValues minimumRelease;
		private RangeValues nonPromotionRelease;
		private RangeValues relegationRelease;
		private RangeValues promotionWageRise;
		private RangeValues relegationWageDrop;
		private RangeValues yearlyWageRise;

		/// <summary>
		/// Option lists for the panel's choices. ResetFilters fills each one with every value of
		/// its enum.
		/// </summary>
		private IEnumerable<ContractExpirationStatus> contractExpirationStatus;
		private IEnumerable<PersonContractType> availableContractTypes;
		private IEnumerable<PlayingTimeType> availableTeamStatus;
		private PlayingTimeType selectedTeamStatus;
		private IEnumerable<TransferStatusType> availableTransferStatus;
		private TransferStatusType selectedTransferStatus;
		private ContractExpirationStatus selectedContractExpirationStatus;
		private PersonContractType selectedContractType;
		private string contractTeamName;
		/// <summary>
		/// Ranges for player value, asking value and weekly wage, applied at the end of Filter.
		/// </summary>
		private RangeValues value;
		private RangeValues askingValue;
		private RangeValues wages;
		/// <summary>
		/// Set only by ChangeTeam_Completed and cleared by ResetFilters; the UI sees only
		/// ContractTeamName.
		/// </summary>
		private Team selectedTeam;

		public ICommand SelectTeamCommand { get; set; }
		public ContractViewModel()
		{
			// The command runs ChangeTeam, which opens the club search.
			SelectTeamCommand = new RelayCommand(ChangeTeam, true);
			// Resetting here fills the option lists and gives every range a 0 to 0 value before
			// anything binds to them.
			ResetFilters();
		}

		/// <summary>
		/// Only stores the game; it does not rerun any filter.
		/// </summary>
		public void UpdateDataFromGameContext(IGameEntity gameContext)
		{
			this.gameContext = gameContext;
		}

		#region Minimum Fee Release
		public bool? HasMinimumRelease
		{
			get => hasMinimumRelease;
			set => RaiseAndSetIfChanged(ref hasMinimumRelease, value);
		}
		#endregion

		#region Non-promotion Fee Release
		public bool? HasNonPromotionRelease
		{
			get => hasNonPromotionRelease;
			set => RaiseAndSetIfChanged(ref hasNonPromotionRelease, value);
		}
		#endregion

		#region Promotion Wage Rise
		public bool? HasPromotionWageRise
		{
			get => hasPromotionWageRise;
			set => RaiseAndSetIfChanged(ref hasPromotionWageRise, value);
		}
		#endregion

		#region Relegation Release
		public bool? HasRelegationRelease
		{
			get => hasRelegationRelease;
			set => RaiseAndSetIfChanged(ref hasRelegationRelease, value);
		}
		#endregion

		#region Relegation Wage Drop
		public bool? HasRelegationWageDrop
		{
			get => hasRelegationWageDrop;
			set => RaiseAndSetIfChanged(ref hasRelegationWageDrop, value);
		}
		#endregion

		#region Yearly Wage Rise
		public bool? HasYearlyWageRise
		{
			get => hasYearlyWageRise;
			set => RaiseAndSetIfChanged(ref hasYearlyWageRise, value);
		}
		#endregion

		#region Minimum Release
		public RangeValues MinimumRelease
		{
			get => minimumRelease;
			set => RaiseAndSetIfChanged(ref minimumRelease, value);
		}
		#endregion

		#region Non-promotion Release
		public RangeValues NonPromotionRelease
		{
			get => nonPromotionRelease;
			set => RaiseAndSetIfChanged(ref nonPromotionRelease, value);
		}
		#endregion

		#region Relegation Release
		public RangeValues RelegationRelease
		{
			get => relegationRelease;
			set => RaiseAndSetIfChanged(ref relegationRelease, value);
		}
		#endregion

		#region Promotion Wage Rise
		public RangeValues PromotionWageRise
		{
			get => promotionWageRise;
			set => RaiseAndSetIfChanged(ref promotionWageRise, value);
		}
		#endregion

		#region Relegation Wage Drop
		public RangeValues RelegationWageDrop
		{
			get => relegationWageDrop;
			set => RaiseAndSetIfChanged(ref relegationWageDrop, value);
		}
		#endregion

		#region Yearly Wage Rise
		public RangeValues YearlyWageRise
		{
			get => yearlyWageRise;
			set => RaiseAndSetIfChanged(ref yearlyWageRise, value);
		}
		#endregion

		#region Contract Expiry

		/// <summary>
		/// This property has the same name as the enum type, so code in this class writes the enum
		/// as AdvancedSearch.Enums.ContractExpirationStatus.
		/// </summary>
		public IEnumerable<ContractExpirationStatus> ContractExpirationStatus
		{
			get => contractExpirationStatus;
			set => RaiseAndSetIfChanged(ref contractExpirationStatus, value);
		}
		#endregion

		#region Contract type
		public IEnumerable<PersonContractType> AvailableContractTypes
		{
			get => availableContractTypes;
			set => RaiseAndSetIfChanged(ref availableContractTypes, value);
		}
		public ContractExpirationStatus SelectedContractExpirationStatus
		{
			get => selectedContractExpirationStatus;
			set => RaiseAndSetIfChanged(ref selectedContractExpirationStatus, value);
		}

		public PersonContractType SelectedContractType
		{
			get => selectedContractType;
			set => RaiseAndSetIfChanged(ref selectedContractType, value);
		}
		#endregion

		#region Contract team
		/// <summary>
		/// Shows the chosen club's text, or is empty when no club is chosen.
		/// </summary>
		public string ContractTeamName
		{
			get => contractTeamName;
			set => RaiseAndSetIfChanged(ref contractTeamName, value);
		}
		#endregion

		#region Value
		public RangeValues Value
		{
			get => value;
			// The setter's implicit value parameter hides the field named value, so the field must
			// be written as this.value.
			set => RaiseAndSetIfChanged(ref this.value, value);
		}
		#endregion

		#region Asking Value
		public RangeValues AskingValue
		{
			get => askingValue;
			set => RaiseAndSetIfChanged(ref askingValue, value);
		}
		#endregion

		#region Wages
		public RangeValues Wages
		{
			get => wages;
			set => RaiseAndSetIfChanged(ref wages, value);
		}
		#endregion

		#region Team Status
		public IEnumerable<PlayingTimeType> AvailableTeamStatus
		{
			get => availableTeamStatus;
			set => RaiseAndSetIfChanged(ref availableTeamStatus, value);
		}

		public PlayingTimeType SelectedTeamStatus
		{
			get => selectedTeamStatus;
			set => RaiseAndSetIfChanged(ref selectedTeamStatus, value);
		}
		#endregion

		#region Transfer Status
		public IEnumerable<TransferStatusType> AvailableTransferStatus
		{
			get => availableTransferStatus;
			set => RaiseAndSetIfChanged(ref availableTransferStatus, value);
		}

		public TransferStatusType SelectedTransferStatus
		{
			get => selectedTransferStatus;
			set => RaiseAndSetIfChanged(ref selectedTransferStatus, value);
		}
		#endregion

		/// <summary>
		/// Opens a search over club first teams that also offers an empty result, and hands the
		/// choice to ChangeTeam_Completed.
		/// </summary>
		private void ChangeTeam()
		{
			var itemOptions = new SearchItemsViewModel(gameContext,
				SearchItemType.ClubFirstTeam)
			{
				Title = LanguageText.GetText("/MainWindow/SearchMessages/Club/Title/@Name"),
				Description = LanguageText.GetText("/MainWindow/SearchMessages/Club/Message/@Name"),
				IncludeAnEmptyResult = true
			};

			CacheHolder.Cache.ShowSearchItemsDialog(itemOptions,
				ChangeTeam_Completed,
				CacheHolder.Cache.AdvancedSearchDialogId);
		}

		private void ChangeTeam_Completed(SearchItemResultViewModel item)
		{
			// A null result leaves both the chosen team and its shown name as they were.
			if (item is null)
			{
				return;
			}
			switch (item.Object)
			{
				case Team teamFromSearch:
					selectedTeam = teamFromSearch;
					// Update the UI text
					ContractTeamName = teamFromSearch.ToString();
					break;
				// Any result whose object is not a Team clears the team, so FilterByTeam then
				// keeps every player.
				default:
					selectedTeam = null;
					// Reset the club
					ContractTeamName = string.Empty;
					break;
			}
		}

		/// <summary>
		/// A range applies only when it exists, its bounds differ and Higher is above zero. The 0
		/// to 0 default from ResetFilters is skipped, 0 to 1000 applies, and a range with equal
		/// bounds, such as 5 to 5, is skipped as well.
		/// </summary>
		private bool ShouldApplyRangeFilter(RangeValues range)
		{
			return null != range && range.Lower != range.Higher && range.Higher > 0;
		}

		/// <summary>
		/// With no chosen team this step returns the input unchanged.
		/// </summary>
		private IEnumerable<Player> FilterByTeam(IEnumerable<Player> items)
		{
			if (selectedTeam == null)
			{
				return items;
			}

			return items
				.Where(player => PlayerHasContractWithSelectedTeam(player.Contract,
					player.LoanContract));
		}

		/// <summary>
		/// A loan contract, when present, decides the team; otherwise the player's own contract
		/// does. For example, a player contracted to club A and on loan at club B matches only B. A
		/// player with neither contract never matches. This is reached only after FilterByTeam has
		/// seen a non-null team.
		/// </summary>
		private bool PlayerHasContractWithSelectedTeam(Contract contract, Contract loanContract)
		{
			if (contract is null)
			{
				if (loanContract is null)
				{
					return false;
				}

				return loanContract.TeamPointer == selectedTeam.Address;
			}

			if (loanContract is null)
			{
				return contract.TeamPointer == selectedTeam.Address;
			}
			return loanContract.TeamPointer == selectedTeam.Address;
		}

		/// <summary>
		/// HasContract is tested first so Contract is never read for a free player. Unset, or any
		/// value without a case, keeps every player.
		/// </summary>
		private IEnumerable<Player> FilterByContractType(IEnumerable<Player> items)
		{
			switch (SelectedContractType)
			{
				case PersonContractType.Youth:
					return items.Where(player => player.HasContract
						&& player.Contract.ContractType == Norvatec.Framework.GameObjects.ContractType.Youth);
				case PersonContractType.Amateur:
					return items.Where(player => player.HasContract
						&& player.Contract.ContractType == Norvatec.Framework.GameObjects.ContractType.Amateur);
				case PersonContractType.PartTime:
					return items.Where(player => player.HasContract
						&& player.Contract.ContractType == Norvatec.Framework.GameObjects.ContractType.PartTime);
				case PersonContractType.FullTime:
					return items.Where(player => player.HasContract
						&& player.Contract.ContractType == Norvatec.Framework.GameObjects.ContractType.FullTime);
				default:
					return items;
			}
		}

		/// <summary>
		/// The cast turns the panel's value into the game's PlayingTime by its number, so the two
		/// enums must share numeric values.
		/// </summary>
		private IEnumerable<Player> FilterByTeamStatus(IEnumerable<Player> items)
		{
			if (SelectedTeamStatus == PlayingTimeType.All)
			{
				return items;
			}
			var desiredTeamStatus = (PlayingTime)SelectedTeamStatus;
			return items.Where(player => player.HasContract &&
				player.Contract.PlayingTime == desiredTeamStatus);
		}

		/// <summary>
		/// TimeSpan.Days counts whole days, truncated toward zero. With expiry 100 days ahead and a
		/// limit of 183 the result is true, and with 200 days ahead it is false. A contract that
		/// expires less than a day ahead, or has already expired, gives zero or less and is
		/// excluded.
		/// </summary>
		private bool ContractExpiresInNumberOfDays(
			Player player,
			DateTime currentIngameDate,
			int daysDifference)
		{
			var contract = player?.Contract;
			if (contract is null)
			{
				return false;
			}
			TimeSpan difference = contract.ContractExpiryDate.Subtract(currentIngameDate);
			return difference.Days > 0 && difference.Days <= daysDifference;
		}

		/// <summary>
		/// Each flag that is not null adds its own Where clause, so all requested clause conditions
		/// must hold at once.
		/// </summary>
		private IEnumerable<Player> FilterContractClausules(IEnumerable<Player> items)
		{
			if (HasMinimumRelease != null)
			{
				items = items.Where(pl => PlayerMatchesClausule(pl,
					BonusAndClauseType.MinimumFeeReleaseClause,
					HasMinimumRelease.Value,
					MinimumRelease));
			}
			if (HasNonPromotionRelease != null)
			{
				items = items.Where(pl => PlayerMatchesClausule(pl,
					BonusAndClauseType.NonPromotionReleaseClause,
					HasNonPromotionRelease.Value,
					NonPromotionRelease));
			}
			if (HasRelegationRelease != null)
			{
				items = items.Where(pl => PlayerMatchesClausule(pl,
					BonusAndClauseType.RelegationReleaseClause,
					HasRelegationRelease.Value,
					RelegationRelease));
			}
			if (HasPromotionWageRise != null)
			{
				items = items.Where(pl => PlayerMatchesClausule(pl,
					BonusAndClauseType.PromotionWageRise,
					HasPromotionWageRise.Value,
					PromotionWageRise));
			}
			if (HasRelegationWageDrop != null)
			{
				items = items.Where(pl => PlayerMatchesClausule(pl,
					BonusAndClauseType.RelegationWageDrop,
					HasRelegationWageDrop.Value,
					RelegationWageDrop));
			}
			if (HasYearlyWageRise != null)
			{
				items = items.Where(pl => PlayerMatchesClausule(pl,
					BonusAndClauseType.YearlyWageRise,
					HasYearlyWageRise.Value,
					YearlyWageRise));
			}
			return items;
		}

		/// <summary>
		/// Checks whether the status is either of the two transfer-list states, by request or
		/// listed.
		/// </summary>
		internal static bool IsTransferRequestedOrListed(TransfStatus status)
		{
			return status == TransfStatus.TransByRequ || status == TransfStatus.TransListed;
		}

		internal static bool IsOnLoan(TransfStatus status)
		{
			return status == TransfStatus.Loan;
		}

		/// <summary>
		/// Each active filter narrows the result of the one before it, so a player must pass them
		/// all. Returns null unchanged when items is null.
		/// </summary>
		public IEnumerable<Player> Filter(IEnumerable<Player> items)
		{
			// A null input gives null back rather than an empty sequence.
			if (items == null)
			{
				return null;
			}

			// Every step only narrows the sequence with Where, so this order affects which
			// predicates run for a player, not which players remain.
			items = FilterByTeam(items);
			items = FilterByContractType(items);
			items = FilterByTeamStatus(items);
			items = FilterByTransferStatus(items);
			items = FilterByContractExpirationStatus(items);
			items = FilterContractClausules(items);

			if (ShouldApplyRangeFilter(Value))
			{
				items = items.FilterRange(Value, player => player.Value);
			}

			if (ShouldApplyRangeFilter(AskingValue))
			{
				items = items.FilterRange(AskingValue, player => player.AskValue);
			}

			if (ShouldApplyRangeFilter(Wages))
			{
				// Players without a contract are dropped first, so the wage selector never reads a
				// missing contract.
				items = items.Where(player => player.HasContract)
							.FilterRange(Wages, player => player.Contract.WagePerWeek);
			}

			return items;
		}

		/// <summary>
		/// Clears every choice: the clause flags go back to null, the ranges to 0 to 0, which
		/// Filter skips, and the lists to every value of their kind, so the panel keeps every
		/// player.
		/// </summary>
		public void ResetFilters()
		{
			HasMinimumRelease = null;
			HasNonPromotionRelease = null;
			HasPromotionWageRise = null;
			HasRelegationRelease = null;
			HasRelegationWageDrop = null;
			HasYearlyWageRise = null;
			MinimumRelease = new RangeValues();
			NonPromotionRelease = new RangeValues();
			RelegationRelease = new RangeValues();
			PromotionWageRise = new RangeValues();
			RelegationWageDrop = new RangeValues();
			YearlyWageRise = new RangeValues();
			Value = new RangeValues();
			AskingValue = new RangeValues();
			Wages = new RangeValues();
			// Each reset builds new lists, replacing the ones the view was bound to.
			ContractExpirationStatus = Enum.GetValues(typeof(ContractExpirationStatus)).Cast<ContractExpirationStatus>().OrderBy(p => p).ToList();
			AvailableContractTypes = Enum.GetValues(typeof(PersonContractType)).Cast<PersonContractType>().OrderBy(p => p).ToList();
			// All shares its value with Unset, so Distinct lists it once.
			AvailableTeamStatus = Enum.GetValues(typeof(PlayingTimeType)).Cast<PlayingTimeType>().Distinct().OrderBy(p => p).ToList();
			AvailableTransferStatus = Enum.GetValues(typeof(TransferStatusType)).Cast<TransferStatusType>().OrderBy(p => p).ToList();
			// These defaults fall into the branches that keep every player in their filters.
			SelectedContractExpirationStatus = AdvancedSearch.Enums.ContractExpirationStatus.Unset;
			SelectedContractType = PersonContractType.Unset;
			SelectedTeamStatus = PlayingTimeType.All;
			SelectedTransferStatus = TransferStatusType.Unset;
			// The field is cleared directly, because no property exposes it, and the shown name is
			// cleared with it.
			selectedTeam = null;
			ContractTeamName = string.Empty;
		}

		/// <summary>
		/// Unset keeps every player. A free player has no contract; the other choices compare the
		/// contract's expiry with the game's date, and skip the filter while no game is loaded.
		/// </summary>
		private IEnumerable<Player> FilterByContractExpirationStatus(IEnumerable<Player> items)
		{
			switch (SelectedContractExpirationStatus)
			{
				case AdvancedSearch.Enums.ContractExpirationStatus.FreePlayer:
					return items.Where(player => !player.HasContract);
				case AdvancedSearch.Enums.ContractExpirationStatus.ContractExpired:
					if (gameContext == null)
					{
						return items;
					}

					// A contract counts as expired when its expiry date is on or before the
					// current in-game date.
					return items.Where(player => player.HasContract
						&& player.Contract.ContractExpiryDate <= gameContext.CurrentDate);
				case AdvancedSearch.Enums.ContractExpirationStatus.ContractExpiring6Mon:
					if (gameContext == null)
					{
						return items;
					}

					// The 183-day window stands for six months. A contract inside it also matches
					// the 365-day window below.
					return items.Where(player => ContractExpiresInNumberOfDays(player, gameContext.CurrentDate, 183));
				case AdvancedSearch.Enums.ContractExpirationStatus.ContractExpiring1Year:
					if (gameContext == null)
					{
						return items;
					}

					return items.Where(player => ContractExpiresInNumberOfDays(player, gameContext.CurrentDate, 365));
				default:
					return items;
			}
		}

		/// <summary>
		/// Unset keeps every player. Transfer listed keeps players listed or asking for a transfer,
		/// Loan those on loan; both drop players without a contract.
		/// </summary>
		private IEnumerable<Player> FilterByTransferStatus(IEnumerable<Player> items)
		{
			switch (SelectedTransferStatus)
			{
				case TransferStatusType.TransListed:
					return items.Where(player => player.HasContract
						&& IsTransferRequestedOrListed(player.Contract.TransferStatus.FromStage));
				case TransferStatusType.Loan:
					return items.Where(player => player.HasContract
						&& IsOnLoan(player.Contract.TransferStatus.ToStage));
				default:
					return items;
			}
		}

		/// <summary>
		/// True when the player's contract holds the clause as wanted. Wanting it absent matches a
		/// player without it; wanting it present also needs the clause's value within the range
		/// when the range applies. The value is the clause's amount, or its number (such as a
		/// percentage) for clauses without an amount.
		/// </summary>
		private bool PlayerMatchesClausule(Player player, BonusAndClauseType type, bool hasClause, RangeValues range)
		{
			// Only entries marked as clauses are searched, and the first one of the requested type
			// is used. If the player, its contract or its list is missing, the chain yields null
			// and is treated as no clause.
			var clause = player?.Contract?.BonusAndClause?
				.Where(b => b.IsClause)
				.FirstOrDefault(b => b.Type == type);

			if (!hasClause)
			{
				return clause == null;
			}

			if (clause == null)
			{
				return false;
			}

			if (!ShouldApplyRangeFilter(range))
			{
				return true;
			}

			// For example, a clause with no amount type and Number 10 matches a range of 5 to 20,
			// while an amount clause is judged by its Amount.
			double value = BonusAndClause.GetAmountType(type) == BonusAndClauseAmountType.None
				? clause.Number
				: clause.Amount;
			return value >= range.Lower && value <= range.Higher;
		}
	}
}
