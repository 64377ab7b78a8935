using Norvatec.Licensing.Models;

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
