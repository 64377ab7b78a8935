/*
 * Opens a URL or path with the system's default handler: it tries Process.Start first and, if that
 * throws, falls back to a platform shell command, rethrowing on unknown platforms.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;

internal static class BrowserLauncher
{
    internal static void OpenPath(string url)
    {
        try
        {
            // A blank or null URL is skipped silently, so nothing is opened and nothing throws.
            if (!string.IsNullOrWhiteSpace(url))
                Process.Start(url);
        }
        catch
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // The caret is doubled first; otherwise the carets added for the other cmd
                // metacharacters would be escaped again.
                url = url.Replace("^", "^^").Replace("&", "^&").Replace("|", "^|").Replace("<", "^<").Replace(">", "^>");

                Process.Start(new ProcessStartInfo("cmd", $"/c start {url}") { CreateNoWindow = true });
            }
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                Process.Start("xdg-open", url);
            else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                Process.Start("open", url);
            else
                throw;
        }
    }
}
