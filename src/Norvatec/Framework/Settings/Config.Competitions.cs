using Norvatec.Licensing.Models;

namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>Whether the competition stages' "experimental feature" warning stays hidden.</summary>
        public bool HideCompetitionStagesExperimentalMessage { get; set; }

        /// <summary>
        /// Whether the editor may write with the feature: every feature comes with a valid licence
        /// and with nothing else.
        /// </summary>
        internal bool IsFeatureEnabled(Feature feature) =>
            FrameworkHost.GetHost().GetLicenseStatus() == LicenseStatusEnum.LicenseValid;
    }
}
