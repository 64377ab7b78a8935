using System;
using Norvatec.Mvvm.ViewModels.Search;

internal partial interface IDialogService
{
    /// <summary>
    /// Lets the user search the game for one item of the view model's search type; the chosen
    /// result, or null when the dialog is cancelled, goes to onComplete. dialogId names the dialog
    /// the search belongs to (AdvancedSearchDialogId from the advanced search), or null for the
    /// main window.
    /// </summary>
    void ShowSearchItemsDialog(SearchItemsViewModel viewModel, Action<SearchItemResultViewModel> onComplete, string dialogId = null);
}
