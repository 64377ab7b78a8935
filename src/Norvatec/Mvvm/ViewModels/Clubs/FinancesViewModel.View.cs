using System;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
	internal partial class FinancesViewModel
	{
		private ObservableCollection<SponsorViewModel> sponsors;

		private ObservableCollection<SponsorViewModel> selectedSponsors;

		private ObservableCollection<LoanViewModel> loans;

		private ObservableCollection<LoanViewModel> selectedLoans;

		/// <summary>
		/// Keeps the finances record, offers every wealthy-owner type and embargo reason, and makes
		/// the commands and the empty lists that LoadView fills.
		/// </summary>
		public FinancesViewModel(Framework.GameObjects.Finances finances)
		{
			this.finances = finances;

			SugarDaddyTypeList = Enum.GetValues(typeof(SugarDaddyType)).Cast<SugarDaddyType>();
			TransferEmbargoReasonsList = Enum.GetValues(typeof(TransferEmbargoType)).Cast<TransferEmbargoType>();

			Sponsors = new ObservableCollection<SponsorViewModel>();
			SelectedSponsors = new ObservableCollection<SponsorViewModel>();
			Loans = new ObservableCollection<LoanViewModel>();
			SelectedLoans = new ObservableCollection<LoanViewModel>();

			AddSponsorCommand = new RelayCommand(AddSponsor, true);
			RemoveSponsorCommand = new RelayCommand(RemoveSponsor, true);
			AddLoanCommand = new RelayCommand(AddLoan, true);
			RemoveLoanCommand = new RelayCommand(RemoveLoan, true);
		}

		/// <summary>
		/// Whether the full-detail rows show: a club with basic finances has no budgets to edit.
		/// </summary>
		public bool ShowFullDetails => finances.FinancesType == FinancesType.Full;

		/// <summary>
		/// Copies the finances into the editable properties and rebuilds the sponsor and loan
		/// lists.
		/// </summary>
		public void LoadView()
		{
			Balance = finances.Balance;
			BudgetSeason = finances.SeasonTransferBudget;
			BudgetRemain = finances.RemainingTransferBudget;
			WageBudget = finances.WageBudget;
			WageUsed = finances.WageBudgetUsed;
			MaxWage = finances.MaxWage;
			AverageMatchTicketPrice = finances.AverageMatchTicketPrice;
			StadiumRental = finances.StadiumRentalPerYear;
			TransferRevenueMadeAvailable = finances.TransferRevenueMadeAvailable;
			SugarDaddy = finances.SugarDaddy;
			EmbargoStartDate = finances.EmbargoStartDate;
			EmbargoEndDate = finances.EmbargoEndDate;
			EmbargoAppealDate = finances.EmbargoAppealDate;
			// Set through the property so that HasTransferEmbargo is raised for the loaded value.
			TransferEmbargoReason = finances.TransferEmbargoType;

			LoadSponsors();
			LoadLoans();
		}

		/// <summary>
		/// Writes the edited values back, then every listed sponsor and loan. WageUsed is shown
		/// only. Choosing no embargo resets the three embargo dates, over any dates edited in the
		/// same save.
		/// </summary>
		public string SaveViewChanges()
		{
			finances.Balance = Balance;
			finances.SeasonTransferBudget = BudgetSeason;
			finances.RemainingTransferBudget = BudgetRemain;
			finances.WageBudget = WageBudget;
			finances.MaxWage = MaxWage;
			finances.AverageMatchTicketPrice = AverageMatchTicketPrice;
			finances.StadiumRentalPerYear = StadiumRental;
			finances.TransferRevenueMadeAvailable = TransferRevenueMadeAvailable;
			finances.SugarDaddy = SugarDaddy;
			finances.EmbargoStartDate = EmbargoStartDate;
			finances.EmbargoEndDate = EmbargoEndDate;
			finances.EmbargoAppealDate = EmbargoAppealDate;
			finances.TransferEmbargoType = TransferEmbargoReason;
			if (TransferEmbargoReason == TransferEmbargoType.None)
			{
				finances.EmbargoStartDate = new DateTime(1900, 01, 01);
				finances.EmbargoEndDate = new DateTime(1900, 01, 01);
				finances.EmbargoAppealDate = new DateTime(1900, 01, 01);
			}

			foreach (var sponsor in Sponsors)
			{
				sponsor.SaveViewChanges();
			}

			foreach (var loan in Loans)
			{
				loan.SaveViewChanges();
			}

			return LanguageText.GetText("/MainWindow/ClubFinances/SaveMessage/@Name");
		}
	}
}
