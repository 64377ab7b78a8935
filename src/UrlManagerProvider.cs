using Norvatec.Framework.IO.Http;

/// <summary>
/// The program's one UrlManager, as the what's-new entries open their links with it.
/// </summary>
internal static class UrlManagerProvider
{
    private static IUrlManager instance;

    internal static IUrlManager Get() => instance ??= new UrlManager(FrameworkLog.GeneralLogger, string.Empty, string.Empty);
}
