using System.Threading.Tasks;

namespace Norvatec.Mvvm.ViewModels.Settings;

/// <summary>
/// The program's folders under the names the general settings read them by: the logs are written
/// beside the settings (error.log), the language files lie in the Languages folder.
/// </summary>
internal static class Program
{
    internal static string LogsDirectory => AppPaths.SettingsFolder;

    internal static string LanguagesDirectory => AppPaths.LanguagesFolder;
}

/// <summary>
/// Opening a folder or a web page with the system's own handler (BrowserLauncher).
/// </summary>
internal static class FileSystem
{
    internal static void OpenFolder(string path) => BrowserLauncher.OpenPath(path);

    /// <summary>
    /// The name tells which link was opened; the page is opened as it is.
    /// </summary>
    internal static void OpenUrl(string url, string name) => BrowserLauncher.OpenPath(url);
}

/// <summary>
/// The general log (FrameworkLog) under the name the general settings write to.
/// </summary>
internal static class Log
{
    internal static void Error(System.Exception e) => FrameworkLog.GeneralLogger.Error(e);
}

/// <summary>
/// The update check (UpdateChecker) under the name the general settings call it by.
/// </summary>
internal static class NorvatecVersionChecker
{
    /// <summary>
    /// Runs the check, which stores its result in the settings and tells updateCheckerResponse.
    /// </summary>
    internal static Task IsNorvatecUptodateAsync(bool isNeededToCheckForUpdates, IUpdateCheckerView updateCheckerResponse)
        => UpdateChecker.TryLaunchUpdater(isNeededToCheckForUpdates, updateCheckerResponse);

    /// <summary>
    /// The program is installed from its own download, never from an app store.
    /// </summary>
    internal static bool IsStoreVersion() => false;
}

/// <summary>
/// The licence's state under the name the general settings ask it by.
/// </summary>
internal static class LicenseStatusExtensions
{
    internal static Norvatec.Licensing.Models.LicenseStatusEnum GetActivationStatus(this ILicensingService licence) => licence.CheckLicenseStatus();
}
