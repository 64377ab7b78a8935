namespace Norvatec.Framework.IO.Http;

/// <summary>
/// Both methods return void, so callers get no result telling whether the browser or folder
/// actually opened.
/// </summary>
public interface IUrlManager
{
    /// <summary>
    /// Opens an url in the default browser used by the OS
    /// </summary>
    /// <param name="originalUrl">The base url to open</param>
    /// <param name="utmCampaign">The campaign the utm_source defined in originalUrl will be based of. If null, no utm params will be appended.</param>
    void OpenUrl(string originalUrl, string? utmCampaign = null);

    /// <summary>
    /// Opens a folder in the system
    /// </summary>
    /// <param name="folder">The folder to open</param>
    void OpenFolder(string folder);
}
