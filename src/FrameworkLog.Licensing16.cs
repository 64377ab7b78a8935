using Microsoft.Extensions.Logging;

internal static partial class FrameworkLog
{
    /// <summary>
    /// The general log, under the name the user account writes to it (ApplicationLogger.Default).
    /// </summary>
    internal static ILogger Default => GeneralLogger;
}
