/*
 * Routes every error and message popup through one shared IDialogService2 held in a static field.
 * Dialog(IDialogService2) must run first. Until then, or after it is given null, the parameterless
 * Dialog() throws ArgumentNullException, so every Show method fails the same way. The plain
 * wrappers call Show with a title, message, footer and buttons, and fill any part a wrapper lacks
 * with string.Empty or DialogButtons.Ok. The ShowDialog wrappers also pass a callback that
 * receives DialogOptions, and fill unused footer and button texts with string.Empty.
 */
using System;
using Norvatec.Framework.GameObjects;

internal sealed partial class ErrorDialogs
{
    private static IDialogService2 _dialogService;

    internal static IDialogService2 Dialog ()
    {
        if (_dialogService == null)
        {
            // No argument name is given here; this exception means the service was never set, not
            // that a caller passed null.
            throw new ArgumentNullException ();
        }
        return _dialogService;
    }

    internal static void Dialog (IDialogService2 dialogService)
    {
        _dialogService = dialogService;
    }

    public static void ShowUnexpectedError ()
    {
        ShowError ("An unexpected error occurred, please send the error.log file that was created in NORVATEC folder to support@norvatec.example");
    }

    public static void ShowUpdateNotice (string version)
    {
        // The version text goes through StringExtensions2.ReplaceSeparators with a single space
        // before it is placed in parentheses, and two Environment.NewLine values separate each
        // paragraph.
        ShowMessage ("It seems that your game was updated to (" + StringExtensions2.ReplaceSeparators (version, " ") + ")" + Environment.NewLine + Environment.NewLine + "NORVATEC was able to load your game, but this version might not be fully supported by NORVATEC." + Environment.NewLine + Environment.NewLine + "An update for NORVATEC should be released as soon as possible");
    }

    public static void ShowGeneralError()
    {
        ShowError("An unexpected error occurred, NORVATEC might not work properly." + Environment.NewLine + Environment.NewLine + "Please send the error.log file that was created in NORVATEC folder to support@norvatec.example");
    }

    public static void ShowError (string message)
    {
        Dialog (). Show ("ERROR", message, string.Empty, DialogButtons.Ok);
    }

    public static void ShowMessage (string message)
    {
        Dialog (). Show (string.Empty, message, string.Empty, DialogButtons.Ok);
    }

    public static void ShowWithType (string message, DialogButtons buttons)
    {
        Dialog (). Show (string.Empty, message, string.Empty, buttons);
    }

    public static void ShowTitled (string title, string message)
    {
        Dialog (). Show (title, message, string.Empty, DialogButtons.Ok);
    }

    public static void ShowTitledWithType (string title, string message, DialogButtons buttons = DialogButtons.Ok)
    {
        Dialog (). Show (title, message, string.Empty, buttons);
    }

    public static void ShowFull (string title, string message, string footer, DialogButtons buttons = DialogButtons.Ok)
    {
        Dialog (). Show (title, message, footer, buttons);
    }

    public static void ShowDialog (string title, string message, DialogButtons buttons, Action < DialogOptions> callback)
    {
        // The callback is wrapped in a lambda, so a null callback is not caught here; it throws
        // NullReferenceException only when the service invokes the lambda.
        Dialog (). ShowDialog (title, message, string.Empty, string.Empty, string.Empty, buttons, options => callback (options));
    }

    public static void ShowDialogWithFooter (string title, string message, string footer, DialogButtons buttons, Action < DialogOptions> callback)
    {
        Dialog (). ShowDialog (title, message, footer, string.Empty, string.Empty, buttons, options => callback (options));
    }

    public static void ShowDialogWithButtons (string title, string message, string footer, DialogButtons buttons, string firstButtonText, string secondButtonText, Action < DialogOptions> callback)
    {
        Dialog (). ShowDialog (title, message, footer, firstButtonText, secondButtonText, buttons, options => callback (options));
    }
}
