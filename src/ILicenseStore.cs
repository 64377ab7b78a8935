using Norvatec.Licensing.Models;

/// <summary>
/// Where the licence server's activation answer is kept between runs (ActivationStore).
/// </summary>
internal interface ILicenseStore
{
    ActivationData Get();

    ActivationSuccessResponse GetSuccessResponse();

    void SetSuccessResponse(ActivationSuccessResponse value);

    /// <summary>
    /// Deletes the stored answer; true when that succeeded.
    /// </summary>
    bool IsActivated();
}
