/*
 * Edits one nation's information through bindable lists: its agreements, the nations its players
 * are treated as UE or as non-foreign, and its euro coefficients, alongside overview and teams
 * sub-view models. Each Load method wraps the model objects in item view models and replaces both
 * the list and its selection collection. Add and remove operations change the nation's own lists
 * first and then reload, so the rows on screen follow the model after every change. Save methods
 * push edits held in the row view models back onto the model objects. Each removal first checks
 * for a selection and then may ask for confirmation, depending on a stored user setting.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Teams;

namespace Norvatec.Mvvm.ViewModels.Nations
{
	internal partial class InformationViewModel : ViewModel, IGenericView, ISavableView
	{
		/// <summary>
		/// Every add, remove and reload acts on this nation's lists, and its Context supplies the
		/// other nations that adds fall back to.
		/// </summary>
		private readonly Nation currentNation;
		private OverviewViewModel overviewViewModel;
		private IEnumerable<EuroCoefficientItemViewModel> euroCoefficients;
		/// <summary>
		/// SaveEuroCoefficients checks this and writes nothing while it is false.
		/// </summary>
		private bool showEuroCoefficients;
		private TeamsOverviewViewModel teamsOverviewViewModel;

		/// <summary>
		/// The command properties have private setters, so only this class can assign them.
		/// </summary>
		public ICommand AddAgreementCommand { get; private set; }
		public ICommand RemoveAgreementCommand { get; private set; }
		public ICommand AddNationTreatedAsUECommand { get; private set; }
		public ICommand RemoveNationTreatedAsUECommand { get; private set; }
		public ICommand AddNationTreatedAsNonForeignCommand { get; private set; }
		public ICommand RemoveNationTreatedAsNonForeignCommand { get; private set; }

		public OverviewViewModel Overview
		{
			get => overviewViewModel;
			set => this.RaiseAndSetIfChanged(ref overviewViewModel, value);
		}

		public IEnumerable<EuroCoefficientItemViewModel> EuroCoefficients
		{
			get => euroCoefficients;
			set => this.RaiseAndSetIfChanged(ref euroCoefficients, value);
		}

		public bool ShowEuroCoefficients
		{
			get => showEuroCoefficients;
			private set => this.RaiseAndSetIfChanged(ref showEuroCoefficients, value);
		}

		public TeamsOverviewViewModel TeamsOverview
		{
			get => teamsOverviewViewModel;
			set => this.RaiseAndSetIfChanged(ref teamsOverviewViewModel, value);
		}
		
		/// <summary>
		/// Add and remove never edit this collection in place; LoadAgreements replaces it with a
		/// new one, which raises a change notification each time.
		/// </summary>
		public ObservableCollection<AgreementItemViewModel> Agreements
		{
			get => agreements;
			private set => this.RaiseAndSetIfChanged(ref agreements, value);
		}

		/// <summary>
		/// Remove operations read the rows picked here, and each reload swaps in an empty
		/// collection, so the selection clears after every add or remove.
		/// </summary>
		public ObservableCollection<AgreementItemViewModel> SelectedAgreements
		{
			get => selectedAgreements;
			private set => this.RaiseAndSetIfChanged(ref selectedAgreements, value);
		}

		public ObservableCollection<PlayersTreatmentInfoViewModel> NationsTreatedAsUE
		{
			get => nationsTreatedAsUE;
			private set => this.RaiseAndSetIfChanged(ref nationsTreatedAsUE, value);
		}

		public ObservableCollection<PlayersTreatmentInfoViewModel> SelectedNationsTreatedAsUE
		{
			get => selectedNationsTreatedAsUE;
			private set => this.RaiseAndSetIfChanged(ref selectedNationsTreatedAsUE, value);
		}

		public ObservableCollection<PlayersTreatmentInfoViewModel> NationsTreatedAsNonForeign
		{
			get => nationsTreatedAsNonForeign;
			private set => this.RaiseAndSetIfChanged(ref nationsTreatedAsNonForeign, value);
		}

		public ObservableCollection<PlayersTreatmentInfoViewModel> SelectedNationsTreatedAsNonForeign
		{
			get => selectedNationsTreatedAsNonForeign;
			private set => this.RaiseAndSetIfChanged(ref selectedNationsTreatedAsNonForeign, value);
		}

		/// <summary>
		/// Each row's chosen agreement is written onto its NationAgreement, and rows with no choice
		/// keep their current agreement. A null list means nothing has been loaded, so nothing is
		/// written.
		/// </summary>
		private void SaveAgreements()
		{
			if (Agreements != null)
			{
				foreach (var agreement in Agreements)
				{
					if (agreement.SelectedAgreement != null)
					{
						agreement.NationAgreement.Agreement = agreement.SelectedAgreement;
					}
				}
			}
		}

		/// <summary>
		/// Unlike the other two loaders this one does not check for null, so callers must pass a
		/// list.
		/// </summary>
		private void LoadAgreements(IEnumerable<NationAgreement> agreements)
		{
			Agreements = new ObservableCollection<AgreementItemViewModel>(agreements.Select(nationAgreement => new AgreementItemViewModel(nationAgreement)));
			SelectedAgreements = new ObservableCollection<AgreementItemViewModel>();
		}

		/// <summary>
		/// On null input both collections keep their previous contents, including the old
		/// selection.
		/// </summary>
		private void LoadNationsTreatedAsUE(IEnumerable<PlayersTreatmentInfo> nationsTreatedAsUE)
		{
			if (nationsTreatedAsUE != null)
			{
				NationsTreatedAsUE = new ObservableCollection<PlayersTreatmentInfoViewModel>(nationsTreatedAsUE.Select(p => new PlayersTreatmentInfoViewModel(p)));
				SelectedNationsTreatedAsUE = new ObservableCollection<PlayersTreatmentInfoViewModel>();
			}
		}

		/// <summary>
		/// Each row writes its own edits back through SaveChanges. A null list means nothing was
		/// loaded.
		/// </summary>
		private void SaveNationsTreatedAsUE()
		{
			if (NationsTreatedAsUE != null)
			{
				foreach (var nation in NationsTreatedAsUE)
				{
					nation.SaveChanges();
				}
			}
		}

		private void LoadNationsTreatedAsNonForeign(IEnumerable<PlayersTreatmentInfo> nationsTreatedAsNonForeign)
		{
			if (nationsTreatedAsNonForeign != null)
			{
				NationsTreatedAsNonForeign = new ObservableCollection<PlayersTreatmentInfoViewModel>(nationsTreatedAsNonForeign.Select(p => new PlayersTreatmentInfoViewModel(p)));
				SelectedNationsTreatedAsNonForeign = new ObservableCollection<PlayersTreatmentInfoViewModel>();
			}
		}

		private void SaveNationsTreatedAsNonForeign()
		{
			if (NationsTreatedAsNonForeign != null)
			{
				foreach (var nation in NationsTreatedAsNonForeign)
				{
					nation.SaveChanges();
				}
			}
		}

		/// <summary>
		/// Edits to the coefficients are written only while they are shown; when they are hidden,
		/// the list is not touched.
		/// </summary>
		private void SaveEuroCoefficients()
		{
			if (ShowEuroCoefficients)
			{
				if (EuroCoefficients != null && EuroCoefficients.Any())
				{
					foreach (var euroCoefficient in EuroCoefficients)
					{
						euroCoefficient.SaveChanges();
					}
				}
			}
		}

		/// <summary>
		/// There are three outcomes: with no selection an error dialog is shown; with confirmation
		/// turned on the dialog callback decides; otherwise the selection is removed at once.
		/// </summary>
		private void RemoveAgreement()
		{
			if (SelectedAgreements == null || !SelectedAgreements.Any())
			{
				var title = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveAgreement/@Title", "Remove Agreement");
				var message = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveAgreement/@NoItemSelected", "You must select at least one agreement to be removed");
				ErrorDialogs.ShowTitled(title, message);
				return;
			}

			if (AppPaths.Current.ShowConfirmDeleteWarning)
			{
				var title = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveAgreement/@Title", "Remove Agreement");
				var message = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveAgreement/@Message", "Are you sure that you want to remove the selected agreement?");
				var warningMessage = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/DontShowAgain/@Name", "Please do not show me this again");

				// The return keeps the removal inside the dialog callback, so the selection is not
				// also removed here without confirmation.
				ErrorDialogs.ShowDialogWithFooter(title, message, warningMessage, DialogButtons.YesNo, ConfirmRemoveAgreement);
				return;
			}

			RemoveSelectedAgreements();
		}

		/// <summary>
		/// The template is the nation's own first agreement, or else the first agreement of the
		/// first nation in the context that has any. For example, if this nation has none and the
		/// context holds A with 0 agreements and B with 2, then B's first agreement is added. The
		/// list is then reloaded.
		/// </summary>
		private void AddAgreement()
		{
			var firstAgreement = currentNation.Agreements.FirstOrDefault();

			if (firstAgreement == null)
			{
				var foreignNation = currentNation.Context.Nations.FirstOrDefault(p => p.Agreements.Count > 0);
				firstAgreement = foreignNation?.Agreements.FirstOrDefault();
			}
			
			currentNation.Agreements.Add(firstAgreement);
			LoadAgreements(currentNation.Agreements);
		}

		/// <summary>
		/// This follows the same flow as RemoveAgreement, with the generic item texts and
		/// ConfirmRemoveNationTreatedAsNonForeign as the dialog callback.
		/// </summary>
		private void RemoveNationTreatedAsNonForeign()
		{
			if (SelectedNationsTreatedAsNonForeign == null || !SelectedNationsTreatedAsNonForeign.Any())
			{
				var title = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveGeneric/@Title", "Remove Item");
				var message = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveGeneric/@NoItemSelected", "You must select at least one item to be removed");
				ErrorDialogs.ShowTitled(title, message);
				return;
			}

			if (AppPaths.Current.ShowConfirmDeleteWarning)
			{
				var title = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveGeneric/@Title", "Remove Item");
				var message = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveGeneric/@Message", "Are you sure that you want to remove the selected item(s)?");
				var warningMessage = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/DontShowAgain/@Name", "Please do not show me this again");

				ErrorDialogs.ShowDialogWithFooter(title, message, warningMessage, DialogButtons.YesNo, ConfirmRemoveNationTreatedAsNonForeign);
				return;
			}

			RemoveSelectedNationsTreatedAsNonForeign();
		}

		/// <summary>
		/// This method handles the confirmation result inline instead of passing a named callback.
		/// </summary>
		private void RemoveNationTreatedAsUE(object obj)
		{
			if (SelectedNationsTreatedAsUE == null || !SelectedNationsTreatedAsUE.Any())
			{
				var title = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveGeneric/@Title", "Remove Item");
				var message = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveGeneric/@NoItemSelected", "You must select at least one item to be removed");
				ErrorDialogs.ShowTitled(title, message);
				return;
			}

			if (AppPaths.Current.ShowConfirmDeleteWarning)
			{
				var title = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveGeneric/@Title", "Remove Item");
				var message = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/RemoveGeneric/@Message", "Are you sure that you want to remove the selected item(s)?");
				var warningMessage = LanguageText.GetTextOrFallback("/MainWindow/AddRemove/DontShowAgain/@Name", "Please do not show me this again");

				ErrorDialogs.ShowDialogWithFooter(title, message, warningMessage, DialogButtons.YesNo,
					warningResult =>
					{
						// Items are removed only when ShowCancelButton is set on the result. The
						// confirm setting then becomes the inverse of ShowRetryButton and is
						// saved, so a result with ShowRetryButton true turns off future
						// confirmations.
						if (warningResult.ShowCancelButton)
						{
							RemoveSelectedNationsTreatedAsUE();
							AppPaths.Current.ShowConfirmDeleteWarning = !warningResult.ShowRetryButton;
							AppPaths.Current.Save();
						}
					});
				return;
			}

			RemoveSelectedNationsTreatedAsUE();
		}

		/// <summary>
		/// The same two-step template lookup as AddAgreement is used, here on the non-foreign list.
		/// </summary>
		private void AddNationTreatedAsNonForeign(object obj)
		{
			var firstNationTreatedAsNonForeign = currentNation.NationsTreatedAsNonForgein.FirstOrDefault();

			if (firstNationTreatedAsNonForeign == null)
			{
				var foreignNation = currentNation.Context.Nations.FirstOrDefault(p => p.NationsTreatedAsNonForgein.Count > 0);
				firstNationTreatedAsNonForeign = foreignNation?.NationsTreatedAsNonForgein.FirstOrDefault();
			}
			
			// AddTreatedAs receives the template. Reloading afterwards rebuilds the rows and
			// empties the selection.
			currentNation.NationsTreatedAsNonForgein.AddTreatedAs(firstNationTreatedAsNonForeign);
			LoadNationsTreatedAsNonForeign(currentNation.NationsTreatedAsNonForgein);
		}
		
		private void AddNationTreatedAsUE(object obj)
		{
			// This uses the same lookup as the other adds: the nation's own first entry, then the
			// first nation in the context with a non-empty UE list.
			var firstNationTreatedAsUE = currentNation.NationsTreatedAsUE.FirstOrDefault();

			if (firstNationTreatedAsUE == null)
			{
				var foreignNation = currentNation.Context.Nations.FirstOrDefault(p => p.NationsTreatedAsUE.Count > 0);
				firstNationTreatedAsUE = foreignNation?.NationsTreatedAsUE.FirstOrDefault();
			}
			
			currentNation.NationsTreatedAsUE.AddTreatedAs(firstNationTreatedAsUE);
			LoadNationsTreatedAsUE(currentNation.NationsTreatedAsUE);
		}

		/// <summary>
		/// The loop walks the selection, not the list being changed, so removing from the nation's
		/// list is allowed while iterating. The reload must come after the loop because it replaces
		/// SelectedAgreements.
		/// </summary>
		private void RemoveSelectedAgreements()
		{
			foreach (var agreement in SelectedAgreements)
			{
				currentNation.Agreements.Remove(agreement.NationAgreement);
			}

			LoadAgreements(currentNation.Agreements);
		}

		/// <summary>
		/// Each selected row's PlayersTreatmentInfo is removed from the nation's list. The reload
		/// afterwards replaces the selection, so it must run after the loop.
		/// </summary>
		private void RemoveSelectedNationsTreatedAsNonForeign()
		{
			foreach (var nation in SelectedNationsTreatedAsNonForeign)
			{
				currentNation.NationsTreatedAsNonForgein.Remove(nation.PlayersTreatmentInfo);
			}

			LoadNationsTreatedAsNonForeign(currentNation.NationsTreatedAsNonForgein);
		}

		/// <summary>
		/// This has the same shape as the non-foreign removal. The nation's UE list changes first,
		/// then the rows and the selection are rebuilt.
		/// </summary>
		private void RemoveSelectedNationsTreatedAsUE()
		{
			foreach (var nation in SelectedNationsTreatedAsUE)
			{
				currentNation.NationsTreatedAsUE.Remove(nation.PlayersTreatmentInfo);
			}

			LoadNationsTreatedAsUE(currentNation.NationsTreatedAsUE);
		}
	}
}
