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

/// <summary>
/// The message boxes under the names the newer club screens show them with (MessageBox.Show,
/// MessageBox.Instance.ShowMessage).
/// </summary>
internal sealed partial class ErrorDialogs
{
    public static ErrorDialogs Instance { get; } = new ErrorDialogs();

    public static void Show(string title, string message) => ShowTitled(title, message);

    /// <summary>
    /// A question with a "do not show again" footer, answered with OK or Cancel.
    /// </summary>
    public static void Show(string title, string message, string footer, IconType icon, Action<DialogOptions> callback)
    {
        ShowDialogWithFooter(title, message, footer, DialogButtons.OkCancel, callback);
    }

    public void ShowMessage(string title, string message, DialogButtons buttons, Action<DialogOptions> callback)
    {
        ShowDialog(title, message, buttons, callback);
    }
}

/// <summary>
/// The icon a club screen asks its message box for.
/// </summary>
internal enum IconType
{
    Question,
}

/// <summary>
/// The message boxes under the names the career plans use (MessageBoxWrapper).
/// </summary>
internal sealed partial class ErrorDialogs
{
    public static void ShowMessageBox(string message) => ShowMessage(message);

    public static void ShowOperationFailedMessage() =>
        ShowError(LanguageText.GetTextOrFallback("/MainWindow/Common/OperationFailed/@Name", "The operation failed."));
}
