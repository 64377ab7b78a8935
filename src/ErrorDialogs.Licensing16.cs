using System;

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
