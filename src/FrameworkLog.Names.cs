using Microsoft.Extensions.Logging;
using Norvatec.Framework.Logging;

internal static partial class FrameworkLog
{
    /// <summary>
    /// The general log, under the name the user account writes to it (ApplicationLogger.Default).
    /// </summary>
    internal static ILogger Default => GeneralLogger;
}

internal static partial class FrameworkLog
{
    /// <summary>The general log, under the name the unhappiness list uses (AppLogger.Log).</summary>
    internal static IFmrteLogger Log => GeneralLogger;
}
