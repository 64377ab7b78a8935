using Norvatec.Framework.Logging;

internal static partial class FrameworkLog
{
    /// <summary>The general log, under the name the unhappiness list uses (AppLogger.Log).</summary>
    internal static IFmrteLogger Log => GeneralLogger;
}
