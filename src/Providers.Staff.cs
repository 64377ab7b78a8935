/// <summary>
/// The slots under the names the official screens reach them by: Clipboard.Instance is the text
/// target of the session, DialogManager.Instance the dialog service.
/// </summary>
internal static partial class SessionHolder
{
    public static ITextTarget Instance => Session;
}

internal static partial class CacheHolder
{
    public static IDialogService Instance => Cache;
}
