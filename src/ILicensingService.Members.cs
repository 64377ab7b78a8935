using System;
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

internal partial interface ILicensingService
{
    /// <summary>
    /// The licence's state, as GetLicenseStatus gives it.
    /// </summary>
    LicenseStatusEnum validateLicense() => GetLicenseStatus();

    /// <summary>
    /// Forgets the stored activation on this machine, so that the licence reads as not activated
    /// from then on.
    /// </summary>
    void invalidateLicense();
}

/// <summary>
/// The licence service as the user account and the settings use it (ILicenseManager).
/// </summary>
internal partial interface ILicensingService
{
    LicenseStatusEnum CheckLicenseStatus() => GetLicenseStatus();

    /// <summary>
    /// ActivateAsync for the key, told to the listeners: IsActivating before, ActivationCompleted
    /// with the licence's state after.
    /// </summary>
    Task<ActivationResult> ActivateLicenseAsync(string licenseKey);

    /// <summary>
    /// Forgets this machine's activation (invalidateLicense) and tells DeactivationCompleted.
    /// </summary>
    Task DeactivateCurrentLicenseAsync();

    event EventHandler IsActivating;

    event EventHandler<LicenseStatusEnum> ActivationCompleted;

    event EventHandler<LicenseStatusEnum> DeactivationCompleted;
}
