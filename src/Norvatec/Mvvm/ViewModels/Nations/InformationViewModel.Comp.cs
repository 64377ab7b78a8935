using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Mvvm.ViewModels.Teams;

namespace Norvatec.Mvvm.ViewModels.Nations
{
	internal partial class InformationViewModel
	{
		private ObservableCollection<AgreementItemViewModel> agreements;
		private ObservableCollection<AgreementItemViewModel> selectedAgreements;
		private ObservableCollection<PlayersTreatmentInfoViewModel> nationsTreatedAsUE;
		private ObservableCollection<PlayersTreatmentInfoViewModel> selectedNationsTreatedAsUE;
		private ObservableCollection<PlayersTreatmentInfoViewModel> nationsTreatedAsNonForeign;
		private ObservableCollection<PlayersTreatmentInfoViewModel> selectedNationsTreatedAsNonForeign;

		public InformationViewModel(Nation nation)
		{
			currentNation = nation;
			Overview = new OverviewViewModel();
			TeamsOverview = new TeamsOverviewViewModel();
			AddAgreementCommand = new RelayCommand(AddAgreement, true);
			RemoveAgreementCommand = new RelayCommand(RemoveAgreement, true);
			AddNationTreatedAsUECommand = new RelayCommand(AddNationTreatedAsUE, true);
			RemoveNationTreatedAsUECommand = new RelayCommand(RemoveNationTreatedAsUE, true);
			AddNationTreatedAsNonForeignCommand = new RelayCommand(AddNationTreatedAsNonForeign, true);
			RemoveNationTreatedAsNonForeignCommand = new RelayCommand(RemoveNationTreatedAsNonForeign, true);
		}

		/// <summary>
		/// Copies the nation's details into the overview, fills the teams overview with its
		/// national teams, and lists its UEFA coefficients, agreements and treated-as entries.
		/// </summary>
		public void LoadView()
		{
			Overview.Id = currentNation.ID;
			Overview.Name = currentNation.Name;
			Overview.CapitalName = currentNation.Capital?.Name;
			Overview.ContinentName = currentNation.Continent?.Name;
			Overview.NationImportance = currentNation.Importance;
			Overview.NationDevelopment = currentNation.Development;
			Overview.GainNationalityType = currentNation.GainNationalityType;
			Overview.Economy = currentNation.Economy;
			Overview.FAFinancialPower = currentNation.FaFinancialPower;
			Overview.YearsToGainNationality = currentNation.YearsToGainNationality;
			Overview.DoesNotAllowDualNationality = currentNation.DoesNotAllowDualNationality;
			Overview.FIFAPosition = currentNation.FIFAPosition;
			Overview.FIFAPoints = currentNation.FIFAScore;
			Overview.YearAffiliatedFIFA = currentNation.YearAffiliatedFIFA;
			Overview.YearAffiliatedFederation = currentNation.YearAffiliatedToFederation;
			Overview.YearAssociationFormed = currentNation.YearAssociationFormed;
			Overview.ForgeinManagerLikelihood = currentNation.ForgeinManagerLikelihood;
			Overview.FAPatience = currentNation.FaPatience;
			Overview.YouthRating = currentNation.YouthRating;
			Overview.MaxYouthAge = currentNation.MaxYouthAge;
			Overview.AverageAttendance = currentNation.AverageAttendance;
			Overview.MinAttendance = currentNation.MinimumAttendance;
			Overview.MaxAttendance = currentNation.MaximumAttendance;
			Overview.IsInFavourites = FavoritesManager.getInstance().HasItem(currentNation.ID, "nation");

			var teams = currentNation.Teams;
			if (teams != null)
			{
				TeamsOverview.LoadView(teams);
			}

			// The coefficients are listed season by season, in the order the game keeps them.
			var euroCoefficients = currentNation.EuroCoefficients;
			EuroCoefficients = euroCoefficients?
				.Select((coefficient, index) => new EuroCoefficientItemViewModel(coefficient, $"{LanguageText.GetTextOrFallback("/MainWindow/Nation/EuroCoefficients/Season/@Name", "Season")} {index + 1}"))
				.ToList();
			ShowEuroCoefficients = EuroCoefficients != null && EuroCoefficients.Any();

			LoadAgreements(currentNation.Agreements);
			LoadNationsTreatedAsUE(currentNation.NationsTreatedAsUE);
			LoadNationsTreatedAsNonForeign(currentNation.NationsTreatedAsNonForgein);
		}

		/// <summary>
		/// Writes the overview back to the nation, then the selected national team, the UEFA
		/// coefficients, the agreements and the treated-as entries. Name, id, capital and
		/// continent are shown only.
		/// </summary>
		public string SaveViewChanges()
		{
			currentNation.Importance = Overview.NationImportance;
			currentNation.Development = Overview.NationDevelopment;
			currentNation.GainNationalityType = Overview.GainNationalityType;
			currentNation.Economy = Overview.Economy;
			currentNation.FaFinancialPower = Overview.FAFinancialPower;
			currentNation.YearsToGainNationality = Overview.YearsToGainNationality;
			currentNation.DoesNotAllowDualNationality = Overview.DoesNotAllowDualNationality;
			currentNation.FIFAPosition = Overview.FIFAPosition;
			currentNation.FIFAScore = Overview.FIFAPoints;
			currentNation.YearAffiliatedFIFA = Overview.YearAffiliatedFIFA;
			currentNation.YearAffiliatedToFederation = Overview.YearAffiliatedFederation;
			currentNation.YearAssociationFormed = Overview.YearAssociationFormed;
			currentNation.ForgeinManagerLikelihood = Overview.ForgeinManagerLikelihood;
			currentNation.FaPatience = Overview.FAPatience;
			currentNation.YouthRating = Overview.YouthRating;
			currentNation.MaxYouthAge = Overview.MaxYouthAge;
			currentNation.AverageAttendance = Overview.AverageAttendance;
			currentNation.MinimumAttendance = Overview.MinAttendance;
			currentNation.MaximumAttendance = Overview.MaxAttendance;

			TeamsOverview.SaveViewChanges();
			SaveEuroCoefficients();
			SaveAgreements();
			SaveNationsTreatedAsUE();
			SaveNationsTreatedAsNonForeign();

			return string.Empty;
		}

		/// <summary>
		/// The answer to the remove-agreement question: the selection goes only when the user
		/// confirmed; the footer's choice then decides whether the question is asked again.
		/// </summary>
		private void ConfirmRemoveAgreement(DialogOptions warningResult)
		{
			if (warningResult.ShowCancelButton)
			{
				RemoveSelectedAgreements();
				AppPaths.Current.ShowConfirmDeleteWarning = !warningResult.ShowRetryButton;
				AppPaths.Current.Save();
			}
		}

		/// <summary>
		/// As ConfirmRemoveAgreement, for the nations treated as non-foreign.
		/// </summary>
		private void ConfirmRemoveNationTreatedAsNonForeign(DialogOptions warningResult)
		{
			if (warningResult.ShowCancelButton)
			{
				RemoveSelectedNationsTreatedAsNonForeign();
				AppPaths.Current.ShowConfirmDeleteWarning = !warningResult.ShowRetryButton;
				AppPaths.Current.Save();
			}
		}
	}
}
