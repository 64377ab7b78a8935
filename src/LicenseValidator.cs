using System;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using Norvatec.Licensing.Models;

/// <summary>
/// The program's licence check. A licence is valid only when an activation for this software is
/// stored and the licence server confirms it again; the program makes no key of its own. The first
/// answer holds for the rest of the run.
/// </summary>
internal partial class LicenseValidator : ILicensingService
{
    private const string ActivationUrl = "https://www.editor-site.example/api/activate";

    private readonly ILogger _logger;
    private readonly string _software;
    private readonly string _version;
    private readonly IActivationClient _client;
    private readonly ILicenseStore _store;
    private LicenseStatusEnum? _status;

    internal LicenseValidator(ILogger logger, string software, string version, Version coreVersion, IActivationClient client)
    {
        _logger = logger;
        _software = software;
        _version = version;
        _client = client;
        _store = new ActivationStore(logger, software);
    }

    public LicenseStatusEnum GetLicenseStatus()
    {
        lock (_store)
        {
            _status ??= Validate();
            return _status.Value;
        }
    }

    private LicenseStatusEnum Validate()
    {
        ActivationData activation = _store.Get();
        if (activation == null)
        {
            return LicenseStatusEnum.None;
        }

        if (!string.Equals(activation.SoftwareName, _software, StringComparison.InvariantCultureIgnoreCase))
        {
            return LicenseStatusEnum.WrongSoftwareName;
        }

        if (!activation.HasValidDate())
        {
            return LicenseStatusEnum.RequiresReactivationError;
        }

        try
        {
            var request = new ActivationRequest(activation.LicenseKey, activation.MachineId, RuntimeInformation.OSDescription, _software, _version, null, false);
            var response = _client.ActivateAsync(ActivationUrl, request).GetAwaiter().GetResult();
            if (response is ActivationSuccessResponse success && success.Activation != null)
            {
                _store.SetSuccessResponse(success);
                return LicenseStatusEnum.LicenseValid;
            }

            _logger?.LogDebug("Licence not confirmed: " + (response as ActivationErrorResponse)?.Message);
            return LicenseStatusEnum.ActivationError;
        }
        catch (LicensingException ex)
        {
            _logger?.LogError(ex, ex.Message);
            return LicenseStatusEnum.ActivationError;
        }
    }
}
