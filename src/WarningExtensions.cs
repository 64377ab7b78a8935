using System;
using Norvatec.Framework.Settings;

/// <summary>
/// The warnings under the name the sponsors and other incomes screen shows them by
/// (title.ShowWarning(...)).
/// </summary>
internal static class WarningExtensions
{
    internal static void ShowWarning(this string title, string message) => ErrorDialogs.ShowTitled(title, message);

    internal static void ShowWarning(this string title, string message, string footer, WarningButtons buttons, Action<DialogOptions> callback)
    {
        ErrorDialogs.ShowDialogWithFooter(title, message, footer, DialogButtons.OkCancel, callback);
    }
}

/// <summary>
/// The buttons of a warning: confirm or cancel.
/// </summary>
internal enum WarningButtons
{
    ConfirmCancel,
}

/// <summary>
/// The settings under the name the sponsors and other incomes screen reads them by (IoC.Config).
/// </summary>
internal static class IoC
{
    internal static Config Config => AppPaths.Current;
}
