/*
 * Holds a single settable license status value for an activation result.
 */
namespace Norvatec.Licensing.Models
{
    internal class ActivationResult
    {
        public LicenseStatusEnum Status { get; set; }
    }
}
