using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Norvatec.Licensing.Models;

internal partial class LicenseValidator
{
    private IStringProvider _machineId;

    /// <summary>
    /// The program's machine identity (MachineIdProvider), its data file beside the stored
    /// activation.
    /// </summary>
    private IStringProvider MachineId
    {
        get
        {
            if (_machineId is null)
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), _software);
                _machineId = new MachineIdProvider(_logger, Path.Combine(folder, "machine.dat"));
            }

            return _machineId;
        }
    }

    /// <summary>
    /// Sends the activation request to the licence server. Only a confirmed activation is stored,
    /// and the licence then reads as the licence check finds it (this software, a valid date, the
    /// server confirming it again). A refusal is returned with the server's message and leaves the
    /// licence as it was.
    /// </summary>
    public async Task<ActivationResult> ActivateAsync(string licenseKey, bool offlineActivation = false)
    {
        var request = CreateRequest(licenseKey, offlineActivation);
        ActivationResponse response;

        try
        {
            response = await _client.ActivateAsync(ActivationUrl, request).ConfigureAwait(false);
        }
        catch (LicensingException ex)
        {
            _logger?.LogError(ex, ex.Message);
            return new ActivationErrorResult { Status = LicenseStatusEnum.UnknownError, ErrorMessage = ex.Message };
        }

        if (response is ActivationSuccessResponse success && success.Activation != null)
        {
            lock (_store)
            {
                _store.SetSuccessResponse(success);
                _status = null;
            }

            return new ActivationResult { Status = GetLicenseStatus() };
        }

        var error = response as ActivationErrorResponse;
        _logger?.LogDebug("Activation refused: " + error?.Message);
        return new ActivationErrorResult
        {
            Status = LicenseStatusEnum.ActivationError,
            ErrorMessage = error?.Message,
            ErrorCode = error?.ErrorCode ?? 0,
        };
    }

    /// <summary>
    /// The offline request (key, this machine's id and its parts, system, software and version) as
    /// Base64 of its JSON, which the licence server's offline page reads.
    /// </summary>
    public string GenerateOfflineActivationToken(string licenseKey)
    {
        var request = CreateRequest(licenseKey, true);
        return StringEncodingExtensions.EncodeBase64(JsonHelper.Serialize(request));
    }

    private ActivationRequest CreateRequest(string licenseKey, bool offlineActivation)
    {
        return new ActivationRequest(licenseKey, MachineId.GetTitle(), RuntimeInformation.OSDescription, _software, _version, MachineId.GetSubtitle(), offlineActivation);
    }
}

internal partial class LicenseValidator
{
    /// <summary>
    /// Deletes the stored activation and drops the held answer, so the next check finds no
    /// activation.
    /// </summary>
    public void invalidateLicense()
    {
        lock (_store)
        {
            _store.IsActivated();
            _status = null;
        }
    }
}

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
