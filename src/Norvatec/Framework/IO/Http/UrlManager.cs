using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;

namespace Norvatec.Framework.IO.Http
{
    /// <summary>
    /// Opens links and folders through the OS shell, adding fixed utm_source and utm_medium
    /// parameters to every link.
    /// </summary>
    public class UrlManager : IUrlManager
    {
        private readonly ILogger _logger;

        private readonly string _defaultUtmSource = "";
        private readonly string _defaultUtmMedium = "";

        public UrlManager(ILogger logger, string defaultUtmSource, string defaultUtmMedium)
        {
            _logger = logger;
            this._defaultUtmSource = defaultUtmSource;
            this._defaultUtmMedium = defaultUtmMedium;
        }

        public void OpenUrl(string originalUrl, string utmCampaign = null)
        {
            try
            {
                var uriBuilder = new UriBuilder(originalUrl);

                var partialQuery = $"utm_source={_defaultUtmSource}&utm_medium={_defaultUtmMedium}";

                if (!string.IsNullOrWhiteSpace(utmCampaign))
                    partialQuery += $"&utm_campaign={utmCampaign}";

                // Existing query parameters stay first and the tracking ones follow after an "&".
                var query = string.IsNullOrWhiteSpace(uriBuilder.Query)
                    ? partialQuery
                    : uriBuilder.Query + "&" + partialQuery;

                uriBuilder.Query = query;

                var finalUrl = uriBuilder.ToString();
                OpenInBrowser(finalUrl);
            }
            catch (Exception ex)
            {
                // If the URL cannot be parsed or tagged, the untagged link is still opened.
                _logger.LogError(ex, ex.Message);
                this.OpenInBrowser(originalUrl);
            }
        }

        public void OpenFolder(string folder)
        {
            // Uses the same shell open as links, so the OS picks the default handler for the path.
            this.OpenInBrowser(folder);
        }

        private void OpenInBrowser(string url)
        {
            try
            {
                // Null, empty or whitespace input is silently ignored.
                if (!string.IsNullOrWhiteSpace(url))
                {
                    // Without UseShellExecute, .NET would try to run the URL as an executable.
                    using var p = new Process
                    {
                        StartInfo = new ProcessStartInfo(url)
                        {
                            UseShellExecute = true
                        }
                    };

                    p.Start();
                }
            }
            catch
            {
                // Per-OS fallbacks; on any other platform the original exception is rethrown.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    // cmd treats these characters as operators, so each gets a caret. "^" goes
                    // first so added carets aren't doubled: "a&b" becomes "a^&b".
                    url = url.Replace("^", "^^").Replace("&", "^&").Replace("|", "^|").Replace("<", "^<").Replace(">", "^>");
                    using var p = new Process
                    {
                        StartInfo = new ProcessStartInfo("cmd", $"/c start {url}")
                        {
                            CreateNoWindow = true
                        }
                    };
                    
                    p.Start();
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
}
