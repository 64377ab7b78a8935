using System;
using Norvatec.Framework.Settings;

/// <summary>
/// The texts and warnings under the names the sponsors and other incomes screen calls them by
/// ("xpath".Translate(), "xpath".GetTranslationWithFallback(fallback), title.ShowWarning(...)).
/// </summary>
internal static class ClubTextExtensions
{
    internal static string Translate(this string xpath) => LanguageText.GetText(xpath);

    internal static string GetTranslationWithFallback(this string xpath, string fallback) => LanguageText.GetTextOrFallback(xpath, fallback);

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
