namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>Whether the competition stages' "experimental feature" warning stays hidden.</summary>
        public bool HideCompetitionStagesExperimentalMessage { get; set; }

        /// <summary>
        /// Whether the user has turned on a feature that is still experimental, as the competition
        /// stages are: the general settings' "Enable Experimental Features" (ExperimentalFeatures).
        /// </summary>
        internal bool IsFeatureEnabled(Feature feature) => ExperimentalFeatures;
    }
}
