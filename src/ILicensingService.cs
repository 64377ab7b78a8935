using Norvatec.Licensing.Models;

/// <summary>
/// The program's licence check, as FrameworkHost hands it out.
/// </summary>
internal partial interface ILicensingService
{
    LicenseStatusEnum GetLicenseStatus();
}
