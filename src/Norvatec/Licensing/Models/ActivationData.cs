/*
 * Activation details, with a check on whether the expiry date has passed.
 */
using System;

namespace Norvatec.Licensing.Models
{
    internal class ActivationData
    {
        public string SoftwareName { get; set; }

        public string SoftwareVersion { get; set; }

        public string LicenseKey { get; set; }

        public string MachineId { get; set; }

        public DateTime ExpiresAt { get; set; }

        public string Version { get; set; }

        public bool HasValidDate()
        {
            TimeSpan duration;

            // Only whole days of the difference count, truncated toward zero: 23 hours past expiry
            // gives 0 days and still passes, but a full day past fails.
            duration = ExpiresAt.Subtract(Clock.NowProvider());

            return duration.Days >= 0;
        }
    }
}
