/*
 * Checks a remote version page against the running assembly's version, records the result in the
 * app settings, and reports the outcome through an optional view and information dialogs. When a
 * newer version is found on Windows, the code tries to start Update.exe from the install folder
 * and shows a notice dialog only if that fails; other platforms always get the notice. Failures
 * are logged. Dialogs for up-to-date or failed checks appear only when the check was started
 * manually. The fetch client is created lazily once and shared by every check.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

internal static class UpdateChecker
{
    private static IActivationClient _bootstrapper;

    /// <summary>
    /// Returns true only when Update.exe exists in the install folder and Process.Start did not
    /// throw. A missing file gives false, and any exception is logged and also gives false.
    /// </summary>
    internal static bool TryLaunchUpdater()
    {
        bool isSuccess;
        try
        {
            string folder = System.IO.Path.Combine(AppPaths.InstallFolder, "Update.exe");
            string updateFile = folder;

            if (System.IO.File.Exists(updateFile))
            {
                System.Diagnostics.Process.Start(updateFile);
                isSuccess = true;
            }
            else
            {
                isSuccess = false;
            }
        }
        catch (Exception ex)
        {
            FrameworkLog.GeneralLogger.Error(ex);
            isSuccess = false;
        }
        return isSuccess;
    }

    /// <summary>
    /// Checks whether a newer version exists (CheckNow), launching the updater when one does; the
    /// view, if any, is told the outcome. A check that is not manual stays silent when the version
    /// is current or the check fails.
    /// </summary>
    internal static Task TryLaunchUpdater(bool manualInitiation, IUpdateCheckerView response)
    {
        // The arguments are passed in the opposite order to CheckNow's parameters.
        return CheckNow(response, manualInitiation);
    }

    internal static async Task CheckNow(IUpdateCheckerView response, bool manualInitiation)
    {
        Version latestVersion = null;

        try
        {
            // The sleep comes before the first await, so it holds the caller's thread for two
            // seconds before the method returns its task.
            System.Threading.Thread.Sleep(2000);

            // Windows uses a different version page from every other platform.
            string url = (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) ? "http://www.editor-site.example/version20.html" : "http://www.editor-site.example/iversion20.html";
            // Because of ConfigureAwait(false), the rest of the method, including view callbacks
            // and dialogs, may continue on a thread-pool thread rather than in the caller's
            // context.
            string text = await Bootstrapper.FetchTokenAsync(url).ConfigureAwait(false);

            Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;

            text = text.Trim();
            // Whitespace around the fetched text is trimmed first. Text that is not a valid
            // version string throws here and goes to the catch block.
            latestVersion = new Version(text);

            // The fetched version and the check time are saved before the comparison, so they are
            // recorded even when no update is offered.
            AppPaths.Current.LatestVersionAvailable = text;
            AppPaths.Current.LastTimeCheckedVersion = DateTimeProvider.NowProvider();
            AppPaths.Current.Save();

            if (latestVersion != null && currentVersion < latestVersion)
            {
                if (response != null)
                    response.UpdateCheckerResponse(true, false);

                bool ok = true;

                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    // The notice dialog is shown only when the updater could not be started. On
                    // other platforms ok stays true and the notice always appears.
                    ok = !TryLaunchUpdater();
                }

                if (ok)
                {
                    ErrorDialogs.ShowTitledWithType("New version of FMRTE available", "A new version of FMRTE (v" + AppPaths.Current.LatestVersionAvailable + ") is available." + Environment.NewLine + Environment.NewLine +
                                                    "To update FMRTE please visit us at our official page: " + Environment.NewLine + "https://www.editor-site.example" + Environment.NewLine +
                                                    "Facebook https://www.facebook.com/example-editor" + Environment.NewLine + "Twitter https://www.twitter.com/example-editor", DialogButtons.Information);
                }
            }
            else if (latestVersion != null)
            {
                if (response != null)
                    response.UpdateCheckerResponse(false, false);
                // Automatic checks end here after informing the view, with no dialog.
                if (!manualInitiation)
                    return;

                string title = "FMRTE is up to date";
                string message =
                    "Your version of FMRTE (" + AppPaths.AssemblyVersion + ") is up to date." + Environment.NewLine + Environment.NewLine +
                    "If you want to get updated news about FMRTE please visit us at https://www.editor-site.example or on facebook https://www.facebook.com/example-editor or twitter https://www.twitter.com/example-editor";

                ErrorDialogs.ShowTitledWithType(title, message, DialogButtons.Information);
            }
            else
            {
                if (response != null)
                    response.UpdateCheckerResponse(false, false);

                //not able to connect to update server

                string title = "Could not connect to FMRTE server";
                string message = "Unfortunately FMRTE was unable to check if your version (" + AppPaths.AssemblyVersion + ") is up to date." + Environment.NewLine + Environment.NewLine +
                    "If please visit us at https://www.editor-site.example or on facebook https://www.facebook.com/example-editor or twitter https://www.twitter.com/example-editor to get more information.";

                ErrorDialogs.ShowTitledWithType(title, message, DialogButtons.Information);
            }
        }
        catch (Exception ex)
        {
            // The second argument is true only on this error path.
            if (response != null)
                response.UpdateCheckerResponse(false, true);

            if (manualInitiation)
            {
                string title = "ERROR Checking for new version";
                string message = "An error occurred while FMRTE was trying to find a new version. " + Environment.NewLine + Environment.NewLine +
                                "To check if a new version is available, please visit us at https://www.editor-site.example or on facebook https://www.facebook.com/example-editor or twitter https://www.twitter.com/example-editor";
                ErrorDialogs.ShowTitledWithType(title, message, DialogButtons.Information);
            }

            FrameworkLog.GeneralLogger.Error(ex);
        }
    }

    #region "Bootstrap singleton"
    /// <summary>
    /// The client is created from the general logger on first access and reused by every later
    /// check.
    /// </summary>
    private static IActivationClient Bootstrapper
    {
        get
        {
            if (_bootstrapper == null)
            {
                _bootstrapper = LoggerProvider.CreateLogger(FrameworkLog.GeneralLogger);
            }
            return _bootstrapper;
        }
    }
    #endregion
}
