using System;
using System.Threading;
using Norvatec.Mvvm.ViewModels;

internal partial interface IDialogService
{
    /// <summary>Lets the user pick a folder; onComplete gets its path, onAbort runs when none is picked.</summary>
    void ShowSelectFolderDialog(Action<string> onComplete, string title, Action onAbort);

    /// <summary>
    /// Shows a progress window while work runs off the UI thread; the window's Cancel cancels the
    /// token. The window closes when the work ends, then onComplete runs.
    /// </summary>
    void ShowCustomLoadingWindow(Action<CustomLoadingViewModel, CancellationToken> work, Action onComplete);
}
