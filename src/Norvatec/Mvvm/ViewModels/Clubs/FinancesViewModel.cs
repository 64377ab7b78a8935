using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Mvvm.Interfaces;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
	/// <summary>
	/// Defines the <see cref="FinancesViewModel" />
	/// </summary>
	internal partial class FinancesViewModel
		: ViewModel, IGenericView, ISavableView
	{
		#region Fields

		/// <summary>
		/// Defines the <see cref="balance"/>
		/// </summary>
		private long balance;

		/// <summary>
		/// Defines the <see cref="budgetSeason"/>
		/// </summary>
		private long budgetSeason;

		/// <summary>
		/// Defines the <see cref="budgetRemain"/>
		/// </summary>
		private long budgetRemain;

		/// <summary>
		/// Defines the <see cref="wageBudget"/>
		/// </summary>
		private long wageBudget;

		/// <summary>
		/// Defines the <see cref="wageUsed"/>
		/// </summary>
		private long wageUsed;

		/// <summary>
		/// Defines the <see cref="maxWage"/>
		/// </summary>
		private long maxWage;

		/// <summary>
		/// Defines the <see cref="averageMatchTicketPrice"/>
		/// </summary>
		private float averageMatchTicketPrice;

		/// <summary>
		/// Defines the <see cref="stadiumRental"/>
		/// </summary>
		private long stadiumRental;

		/// <summary>
		/// Defines the <see cref="transferRevenueMadeAvailable"/>
		/// </summary>
		private sbyte transferRevenueMadeAvailable;

		/// <summary>
		/// Defines the <see cref="sugarDaddyTypeList"/>
		/// </summary>
		private IEnumerable<SugarDaddyType> sugarDaddyTypeList;

		/// <summary>
		/// Defines the <see cref="transferEmbargoReasonsList"/>
		/// </summary>
		private IEnumerable<TransferEmbargoType> transferEmbargoReasonsList;

		/// <summary>
		/// Defines the sugarDaddy
		/// </summary>
		private SugarDaddyType sugarDaddy;

		/// <summary>
		/// Defines the embargoStartDate
		/// </summary>
		private DateTime embargoStartDate;

		/// <summary>
		/// Defines the embargoEndDate
		/// </summary>
		private DateTime embargoEndDate;

		/// <summary>
		/// Defines the embargoAppealDate
		/// </summary>
		private DateTime embargoAppealDate;

		/// <summary>
		/// Defines the transferEmbargoReason
		/// </summary>
		private TransferEmbargoType transferEmbargoReason;

		/// <summary>
		/// Defines the <see cref="finances"/>
		/// </summary>
		private readonly Framework.GameObjects.Finances finances;

		/// <summary>
		/// Defines the <see cref="IsVisibleSponsor"/>
		/// </summary>
		private readonly Func<Sponsor, bool> IsVisibleSponsor =
			delegate (Sponsor sp)
			{
				// A sponsor is shown only while its end date is after the current game date, so
				// expired sponsors stay in the club's list but never appear or get chosen as a
				// template.
				return sp.EndDate > GameSession.GetGame(true).Date;
			};

		#endregion

		#region Properties

		/// <summary>
		/// Gets the AddSponsorCommand
		/// </summary>
		public ICommand AddSponsorCommand { get; private set; }

		/// <summary>
		/// Gets the RemoveSponsorCommand
		/// </summary>
		public ICommand RemoveSponsorCommand { get; private set; }

		/// <summary>
		/// Gets the AddLoanCommand
		/// </summary>
		public ICommand AddLoanCommand { get; private set; }

		/// <summary>
		/// Gets the RemoveLoanCommand
		/// </summary>
		public ICommand RemoveLoanCommand { get; private set; }

		/// <summary>
		/// Gets or sets the Balance
		/// </summary>
		public long Balance
		{
			get => balance;
			// RaiseAndSetIfChanged notifies bindings only when the new value differs from the
			// stored one.
			set => this.RaiseAndSetIfChanged(ref balance, value);
		}

		/// <summary>
		/// Gets or sets the BudgetSeason
		/// </summary>
		public long BudgetSeason
		{
			get => budgetSeason;
			set => this.RaiseAndSetIfChanged(ref budgetSeason, value);
		}

		/// <summary>
		/// Gets or sets the BudgetRemain
		/// </summary>
		public long BudgetRemain
		{
			get => budgetRemain;
			set => this.RaiseAndSetIfChanged(ref budgetRemain, value);
		}

		/// <summary>
		/// Gets or sets the WageBudget
		/// </summary>
		public long WageBudget
		{
			get => wageBudget;
			set => this.RaiseAndSetIfChanged(ref wageBudget, value);
		}

		/// <summary>
		/// Gets or sets the WageUsed
		/// </summary>
		public long WageUsed
		{
			get => wageUsed;
			set => this.RaiseAndSetIfChanged(ref wageUsed, value);
		}

		/// <summary>
		/// Gets or sets the MaxWage
		/// </summary>
		public long MaxWage
		{
			get => maxWage;
			set => this.RaiseAndSetIfChanged(ref maxWage, value);
		}

		/// <summary>
		/// Gets or sets the AverageMatchTicketPrice
		/// </summary>
		public float AverageMatchTicketPrice
		{
			get => averageMatchTicketPrice;
			set => this.RaiseAndSetIfChanged(ref averageMatchTicketPrice, value);
		}

		/// <summary>
		/// Gets or sets the StadiumRental
		/// </summary>
		public long StadiumRental
		{
			get => stadiumRental;
			set => this.RaiseAndSetIfChanged(ref stadiumRental, value);
		}

		/// <summary>
		/// Gets or sets the TransferRevenueMadeAvailable
		/// </summary>
		public sbyte TransferRevenueMadeAvailable
		{
			get => transferRevenueMadeAvailable;
			// As an sbyte, this value is limited to the range -128 to 127.
			set => this.RaiseAndSetIfChanged(ref transferRevenueMadeAvailable, value);
		}

		/// <summary>
		/// Gets or sets the SugarDaddyTypeList
		/// </summary>
		public IEnumerable<SugarDaddyType> SugarDaddyTypeList
		{
			get => sugarDaddyTypeList;
			set => this.RaiseAndSetIfChanged(ref sugarDaddyTypeList, value);
		}

		/// <summary>
		/// Gets or sets the TransferEmbargoReasonsList
		/// </summary>
		public IEnumerable<TransferEmbargoType> TransferEmbargoReasonsList
		{
			get => transferEmbargoReasonsList;
			set => this.RaiseAndSetIfChanged(ref transferEmbargoReasonsList, value);
		}

		/// <summary>
		/// Gets or sets the SugarDaddy
		/// </summary>
		public SugarDaddyType SugarDaddy
		{
			get => sugarDaddy;
			set => this.RaiseAndSetIfChanged(ref sugarDaddy, value);
		}

		/// <summary>
		/// Gets or sets the EmbargoStartDate
		/// </summary>
		public DateTime EmbargoStartDate
		{
			get => embargoStartDate;
			set => this.RaiseAndSetIfChanged(ref embargoStartDate, value);
		}

		/// <summary>
		/// Gets or sets the EmbargoEndDate
		/// </summary>
		public DateTime EmbargoEndDate
		{
			get => embargoEndDate;
			set => this.RaiseAndSetIfChanged(ref embargoEndDate, value);
		}

		/// <summary>
		/// Gets or sets the EmbargoAppealDate
		/// </summary>
		public DateTime EmbargoAppealDate
		{
			get => embargoAppealDate;
			set => this.RaiseAndSetIfChanged(ref embargoAppealDate, value);
		}

		/// <summary>
		/// Gets or sets the Sponsors
		/// </summary>
		public ObservableCollection<SponsorViewModel> Sponsors
		{
			get => sponsors;
			set => this.RaiseAndSetIfChanged(ref sponsors, value);
		}

		/// <summary>
		/// Gets or sets the SelectedSponsors
		/// </summary>
		public ObservableCollection<SponsorViewModel> SelectedSponsors
		{
			get => selectedSponsors;
			set => this.RaiseAndSetIfChanged(ref selectedSponsors, value);
		}

		/// <summary>
		/// Gets or sets the Loans
		/// </summary>
		public ObservableCollection<LoanViewModel> Loans
		{
			get => loans;
			set => this.RaiseAndSetIfChanged(ref loans, value);
		}

		/// <summary>
		/// Gets or sets the SelectedLoans
		/// </summary>
		public ObservableCollection<LoanViewModel> SelectedLoans
		{
			get => selectedLoans;
			set => this.RaiseAndSetIfChanged(ref selectedLoans, value);
		}

		/// <summary>
		/// Gets or sets the TransferEmbargoReason
		/// </summary>
		public TransferEmbargoType TransferEmbargoReason
		{
			get => transferEmbargoReason;
			set
			{
				this.RaiseAndSetIfChanged(ref transferEmbargoReason, value);
				// HasTransferEmbargo is derived from this value, so it is raised separately. This
				// runs even when the value did not change.
				RaisePropertyChanged(nameof(HasTransferEmbargo));
			}
		}

		/// <summary>
		/// Gets a value indicating whether HasTransferEmbargo
		/// </summary>
		public bool HasTransferEmbargo => TransferEmbargoReason != TransferEmbargoType.None;

		#endregion

		#region Methods

		/// <summary>
		/// The LoadSponsors
		/// </summary>
		private void LoadSponsors()
		{
			// The lists are rebuilt from the club data on every load. The selection is cleared
			// with them, because it would otherwise point at discarded view models.
			Sponsors?.Clear();
			SelectedSponsors?.Clear();

			if (finances?.Club?.Sponsors is ObjectMemoryList<Sponsor> coll)
			{
				foreach (var sp in coll)
				{
					// Hidden sponsors are skipped here, so Sponsors can be shorter than the club's
					// own list.
					if (IsVisibleSponsor(sp))
					{
						var spVw = new SponsorViewModel(sp);
						spVw.LoadView();
						Sponsors.Add(spVw);
					}
				}
			}
		}

		/// <summary>
		/// The LoadLoans
		/// </summary>
		private void LoadLoans()
		{
			Loans?.Clear();
			SelectedLoans?.Clear();

			if (finances?.Club?.Loans is ObjectMemoryList<ClubDebt> coll)
			{
				foreach (var sp in coll)
				{
					var spVw = new LoanViewModel(sp);
					spVw.LoadView();
					Loans.Add(spVw);
				}
			}
		}

		/// <summary>
		/// Handles the add sponsor button.
		/// </summary>
		private void AddSponsor()
		{
			if (finances?.Club?.Sponsors is ObjectMemoryList<Sponsor> sponsors)
			{
				// The new sponsor is allocated from an existing one. This club's first visible
				// sponsor is tried first, then a sponsor from the first club that has a visible
				// one.
				var spo = sponsors.FirstOrDefault(s => IsVisibleSponsor(s));

				if (spo == null)
				{
					var cl = finances.Context.Clubs
						.FirstOrDefault(p => p.Sponsors.Count > 0 && p.Sponsors.Any(s => IsVisibleSponsor(s)));

					if (cl != null)
					{
						spo = cl.Sponsors.FirstOrDefault(s => IsVisibleSponsor(s));
					}
				}

				// When no club has a usable sponsor, nothing is added and the user gets no
				// message.
				if (spo != null)
				{
					sponsors.AllocateNewObject(spo);
					LoadSponsors();
				}
			}
		}

		/// <summary>
		/// Handles the remove sponsor button.
		/// </summary>
		private void RemoveSponsor()
		{
			ObjectMemoryList<Sponsor> sponsors = finances?.Club?.Sponsors;

			// Without a club or sponsor list there is nothing to act on, so this returns without
			// any dialog.
			if (sponsors is null)
			{
				return;
			}

			// With an empty selection an error is shown and the list is left untouched.
			if (SelectedSponsors is null || SelectedSponsors.Count == 0)
			{
				string title = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveSponsor/@Title", "Remove Sponsor");
				string message = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveSponsor/@NoItemSelected", "You must select a sponsor to be removed");

				ErrorDialogs.ShowTitled(title, message);

				return;
			}

			// When the confirmation is off, the selected sponsors are released at once.
			if (AppPaths.Current.ShowConfirmDeleteWarning)
			{
				string title = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveSponsor/@Title", "Remove Sponsor");
				string message = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveSponsor/@Message", "Are you sure that you want to remove the selected sponsor?");
				string checkBoxText = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/DontShowAgain/@Name", "Please do not show me this again");

				ErrorDialogs.ShowDialogWithFooter(
					title,
					message,
					checkBoxText,
					DialogButtons.OkCancel,
					(warningResult) =>
					{
						// Removal goes ahead only when ShowCancelButton is true on the dialog
						// result, and ShowRetryButton carries the "do not show again" choice.
						if (warningResult.ShowCancelButton)
						{
							// Release every selected sponsor before LoadSponsors runs, because the
							// reload clears SelectedSponsors and rebuilds the view models.
							foreach (var s in SelectedSponsors)
							{
								sponsors.Release(s.Sponsor);
							}

							// The preference changes and is saved only after a confirmed removal.
							// Declining the dialog leaves the warning switched on.
							AppPaths.Current.ShowConfirmDeleteWarning = !warningResult.ShowRetryButton;
							AppPaths.Current.Save();
						}

						// This reload runs whether or not the removal was confirmed, so a declined
						// dialog still clears the selection.
						LoadSponsors();
					});
			}
			else
			{
				foreach (var s in SelectedSponsors)
				{
					sponsors.Release(s.Sponsor);
				}

				LoadSponsors();
			}
		}

		/// <summary>
		/// Handles the add loan button.
		/// </summary>
		private void AddLoan()
		{
			if (finances?.Club?.Loans is ObjectMemoryList<ClubDebt> loans)
			{
				// Loans have no visibility filter. Any loan of this club can serve as the source,
				// otherwise the first loan of the first club that has any.
				var spo = loans.FirstOrDefault();

				if (spo == null)
				{
					var cl = finances.Context.Clubs
						.Where(p => p.Loans.Count > 0)
						.FirstOrDefault();

					if (cl != null)
					{
						spo = cl.Loans.FirstOrDefault();
					}
				}

				// When no club holds a loan, nothing is added and the user gets no message.
				if (spo != null)
				{
					loans.AllocateNewObject(spo);
					LoadLoans();
				}
			}
		}

		/// <summary>
		/// Handles the remove loan button.
		/// </summary>
		private void RemoveLoan()
		{
			ObjectMemoryList<ClubDebt> loans = finances?.Club?.Loans;

			// Without a club or loan list this returns silently.
			if (loans is null)
			{
				return;
			}

			// With an empty selection an error is shown and nothing is released.
			if (SelectedLoans is null || SelectedLoans.Count == 0)
			{
				string title = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveLoan/@Title", "Remove Loan");
				string message = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveLoan/@NoItemSelected", "You must select a loan to be removed");

				ErrorDialogs.ShowTitled(title, message);

				return;
			}

			if (AppPaths.Current.ShowConfirmDeleteWarning)
			{
				string title = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveLoan/@Title", "Remove Loan");
				string message = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveLoan/@Message", "Are you sure that you want to remove the selected loan?");
				string checkBoxText = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/DontShowAgain/@Name", "Please do not show me this again");

				ErrorDialogs.ShowDialogWithFooter(
					title,
					message,
					checkBoxText,
					DialogButtons.OkCancel,
					(warningResult) =>
					{
						if (warningResult.ShowCancelButton)
						{
							foreach (var s in SelectedLoans)
							{
								loans.Release(s.Loan);
							}

							// Unlike the sponsor path, the list reloads only after a confirmed
							// removal, so declining keeps the current selection.
							LoadLoans();

							AppPaths.Current.ShowConfirmDeleteWarning = !warningResult.ShowRetryButton;
							AppPaths.Current.Save();
						}
					});
			}
			else
			{
				// With the confirmation off, the loans are released before the reload for the same
				// reason as with sponsors.
				foreach (var s in SelectedLoans)
				{
					loans.Release(s.Loan);
				}

				LoadLoans();
			}
		}

		#endregion
	}
}
