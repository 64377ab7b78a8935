using System;

/// <summary>
/// The facepack installer's names (UIHelper.ShowAlert, UIHelper.ShowMessage) for the message
/// boxes. The installer calls them from its work thread, so they are shown on the UI thread.
/// </summary>
internal sealed partial class ErrorDialogs
{
    public static void ShowAlert(string message) => OnUiThread(() => ShowError(message));

    public static void ShowMessage(string title, string message) => OnUiThread(() => ShowTitled(title, message));

    private static void OnUiThread(Action show)
    {
        var dispatcher = ProfileHolder.Profile;
        if (dispatcher is null || dispatcher.CheckAccess()) show();
        else _ = dispatcher.InvokeAsync(show);
    }
}
