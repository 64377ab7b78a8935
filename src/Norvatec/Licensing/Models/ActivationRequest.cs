/*
 * Carries the data sent to activate a license on one machine: key, machine id, operating system,
 * software name and version, extra data and an offline flag.
 */
namespace Norvatec.Licensing.Models
{
    internal class ActivationRequest
    {
        public ActivationRequest(string licenseKey, string machineId, string operatingSystem, string softwareName, string softwareVersion, string additionalData, bool offlineActivation)
        {
            LicenseKey          = licenseKey;
            MachineId           = machineId;
            SoftwareName        = softwareName;
            OperatingSystem     = operatingSystem;
            OfflineActivation   = offlineActivation;
            AdditionalData      = additionalData;
            SoftwareVersion     = softwareVersion;
        }

        public string   LicenseKey          { get; }
        public string   MachineId           { get; }
        public string   SoftwareName        { get; }
        public string   SoftwareVersion     { get; }
        public string   AdditionalData      { get; }
        public string   OperatingSystem     { get; }
        /// <summary>
        /// Only OfflineActivation has a setter, so it alone can change after construction; every
        /// other value is fixed by the constructor.
        /// </summary>
        public bool     OfflineActivation   { get; set; }

    }
}
