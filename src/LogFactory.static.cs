using System;
using Microsoft.Extensions.Logging;

internal static class FrameworkHost
{
    private static ILicensingService? _host;

    /// <summary>
    /// Builds the licence validator on the first call and returns that same instance on every later
    /// call.
    /// </summary>
    internal static ILicensingService GetHost()
    {
        if (_host is null)
        {
            var coreVersion = new Version("20.4.1.39");
            _host = new LicenseValidator(
                (ILogger)FrameworkLog.LicenseLogger,
                BuildInfo.FormatVersionTag,
                BuildInfo.AppVersion,
                coreVersion,
                LoggerProvider.CreateLogger(FrameworkLog.LicenseLogger));
        }

        return _host;
    }

    /// <summary>
    /// The same licence service, under the names the user account (LicenseManager.GetInstance) and
    /// the settings (NorvatecLicensing.GetLicenseManager) ask for it.
    /// </summary>
    internal static ILicensingService GetInstance() => GetHost();

    internal static ILicensingService GetLicenseManager() => GetHost();
}
