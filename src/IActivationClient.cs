using System.Threading.Tasks;
using Norvatec.Licensing.Models;

/// <summary>
/// The client through which the program speaks to the licence server (LicenseClient).
/// </summary>
internal partial interface IActivationClient
{
    Task<ActivationResponse> ActivateAsync(string url, ActivationRequest request);
}
