using System;
using System.Threading.Tasks;
using Norvatec.Licensing.Models;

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
