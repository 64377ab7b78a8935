using System;

/// <summary>
/// The facepack installer's names (UIHelper.ShowAlert, UIHelper.ShowMessage) for the message
/// boxes.
/// </summary>
internal sealed partial class ErrorDialogs
{
    public static void ShowAlert(string message) => ShowError(message);

    public static void ShowMessage(string title, string message) => ShowTitled(title, message);
}

/// <summary>
/// The message boxes under the name the user account shows them with (MessageBoxHandler).
/// </summary>
internal sealed partial class ErrorDialogs
{
    public static void MessageBox(string title, string message, DialogButtons buttons)
    {
        ShowTitledWithType(title, message, buttons);
    }

    public static void MessageBox(string title, string message, string footer, DialogButtons buttons, string firstButtonText, string secondButtonText, Action<DialogOptions> callback)
    {
        ShowDialogWithButtons(title, message, footer, buttons, firstButtonText, secondButtonText, callback);
    }
}
