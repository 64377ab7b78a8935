using System;
using System.Threading.Tasks;
using Norvatec.Licensing.Models;

internal partial class LicenseValidator
{
    public event EventHandler IsActivating;

    public event EventHandler<LicenseStatusEnum> ActivationCompleted;

    public event EventHandler<LicenseStatusEnum> DeactivationCompleted;

    public async Task<ActivationResult> ActivateLicenseAsync(string licenseKey)
    {
        IsActivating?.Invoke(this, EventArgs.Empty);

        ActivationResult result = await ActivateAsync(licenseKey).ConfigureAwait(false);

        ActivationCompleted?.Invoke(this, GetLicenseStatus());
        return result;
    }

    public Task DeactivateCurrentLicenseAsync()
    {
        invalidateLicense();
        DeactivationCompleted?.Invoke(this, GetLicenseStatus());
        return Task.CompletedTask;
    }
}
