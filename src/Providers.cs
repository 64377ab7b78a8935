internal static partial class SessionHolder
{
    /// <summary>
    /// Process-wide static slot with no locking; Session returns null until something assigns it.
    /// </summary>
    private static ITextTarget _session;

    public static ITextTarget Session
    {
        get => _session;
        set => _session = value;
    }
}

internal static class ProfileHolder
{
    /// <summary>
    /// Same pattern as Session: it stays null until Profile is set.
    /// </summary>
    private static IDispatcher _profile;

    public static IDispatcher Profile
    {
        get => _profile;
        set => _profile = value;
    }
}

internal static partial class CacheHolder
{
    /// <summary>
    /// Backs both Cache and DialogService, so setting either one changes what the other returns.
    /// </summary>
    private static IDialogService _cache;

    public static IDialogService Cache
    {
        get => _cache;
        set => _cache = value;
    }

    /// <summary>
    /// The same slot as Cache, under the name some view models use.
    /// </summary>
    public static IDialogService DialogService
    {
        get => _cache;
        set => _cache = value;
    }
}
