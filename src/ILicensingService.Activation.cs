using System.Threading.Tasks;
using Norvatec.Licensing.Models;

internal partial interface ILicensingService
{
    /// <summary>
    /// The licence's state, as the start-up tasks and a save ask for it (GetLicenseStatus).
    /// </summary>
    LicenseStatusEnum CheckLicense() => GetLicenseStatus();

    /// <summary>
    /// Asks the licence server to activate the key on this machine. The licence is valid only
    /// when the server confirms the activation; any other answer comes back as an
    /// ActivationErrorResult carrying the server's message.
    /// </summary>
    Task<ActivationResult> ActivateAsync(string licenseKey, bool offlineActivation = false);

    /// <summary>
    /// The request that the licence server's offline activation takes, for this key on this
    /// machine, as text to copy; it activates nothing by itself.
    /// </summary>
    string GenerateOfflineActivationToken(string licenseKey);
}
