using System;
using Norvatec.Mvvm.ViewModels.AdvancedSearch;
using Norvatec.Mvvm.ViewModels.MassEdit;

/// <summary>
/// The advanced search and mass edit dialogs.
/// </summary>
internal partial interface IDialogService
{
    /// <summary>
    /// The dialog that search dialogs opened from the mass edit belong to.
    /// </summary>
    string MassEditSearchDialogId { get; }

    /// <summary>
    /// Shows the advanced search. Ok runs its search and hands the results and their element type
    /// to onComplete; Cancel only closes. dialogId names the dialog the search is opened from
    /// (MassEditSearchDialogId from the mass edit), or null for the main window.
    /// </summary>
    void ShowAdvancedSearchDialog(AdvancedSearchViewModel viewModel, Action<(object, Type)> onComplete, string dialogId);

    /// <summary>
    /// Shows the mass edit. Ok applies the changes to the filtered list and closes once something
    /// was edited, handing true to onComplete; Cancel closes and hands false.
    /// </summary>
    void ShowMassEditDialog(MassEditViewModel viewModel, Action<bool> onComplete);
}
