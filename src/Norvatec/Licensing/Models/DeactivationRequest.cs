/*
 * Immutable pair of license key and machine id, set once through the constructor, for
 * deactivation.
 */
namespace Norvatec.Licensing.Models
{
    internal class DeactivationRequest
    {
        public DeactivationRequest(string licenseKey, string machineId)
        {
            LicenseKey = licenseKey;
            MachineId = machineId;
        }

        public string LicenseKey { get; }
        public string MachineId { get; }
    }
}
