using System;

/// <summary>
/// The dialogs that view models open; the running program hands in the Avalonia windows.
/// </summary>
internal interface IDialogService
{
    void ShowSaveFileDialog(string title, string fileName, string defaultExtension, string filters, Action<string> onComplete = null, Action onAbort = null);

    void ShowLoadingDialog();

    void CloseLoadingDialog();
}
