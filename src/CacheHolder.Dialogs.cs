using System;

/// <summary>
/// A message with one OK button and a "do not show again" box, under the name the competition
/// stages show it by (DialogManager.ShowOkDialog); the answer tells whether the box was ticked.
/// </summary>
internal static partial class CacheHolder
{
    public static void ShowOkDialog(string title, string message, string checkBoxText, OkDialogType type, Action<DialogOptions> onClose) =>
        ErrorDialogs.ShowDialogWithFooter(title, message, checkBoxText, DialogButtons.Ok, onClose);
}

/// <summary>
/// The kind of an OK message, as the competition stages name it.
/// </summary>
internal enum OkDialogType
{
    Warning,
}
