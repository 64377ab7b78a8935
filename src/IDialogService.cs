using System;

/// <summary>
/// The dialogs that view models open; the running program hands in the Avalonia windows.
/// </summary>
internal partial interface IDialogService
{
    void ShowSaveFileDialog(string title, string fileName, string defaultExtension, string filters, Action<string> onComplete = null, Action onAbort = null);

    void ShowLoadingDialog();

    void CloseLoadingDialog();

    /// <summary>
    /// Lets the user pick files; the chosen paths, or null on cancel, go to onComplete.
    /// </summary>
    void ShowOpenFileDialog(string title, string fileName, string filters, Action<string[]> onComplete, Action onAbort = null);

    /// <summary>
    /// Lets the user pick a colour, starting from the given hex colour; the new hex colour goes to
    /// onColorSelected.
    /// </summary>
    void ShowColorPicker(string color, Action<string> onColorSelected);

    /// <summary>
    /// The dialog that search-item dialogs opened from the advanced search belong to.
    /// </summary>
    string AdvancedSearchDialogId { get; }
}
