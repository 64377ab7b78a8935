namespace Norvatec.Framework.IO.Http.API.Models
{
    public class LicenseInfo
    {
        public string LicenseKey { get; set; }
        public string ProductSku { get; set; }
        public int MaxActivations { get; set; }
        public bool Suspended { get; set; }
        public bool? SubscriptionIsValid { get; set; }
        public LicenseType Type { get; set; }

        /// <summary>
        /// A missing subscription flag (null) counts as valid; suspension always blocks activation.
        /// </summary>
        public bool CanBeActivated() => !Suspended && (SubscriptionIsValid ?? true);
    }
}
