/*
 * Creates a LicenseClient named "<format tag>-<app version>" around the given logger.
 */
using Microsoft.Extensions.Logging;


internal static class LoggerProvider
{
    internal static IActivationClient CreateLogger(ILogger baseLogger)
    {
        var logger = new LicenseClient(BuildInfo.FormatVersionTag + "-" + BuildInfo.AppVersion, baseLogger);
        return logger;
    }
}
