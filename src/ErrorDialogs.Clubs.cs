using System;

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
