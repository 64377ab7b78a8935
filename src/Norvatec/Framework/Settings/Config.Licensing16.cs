namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>
        /// The program's version at its last start, against which the what's-new screen tells new
        /// features (none kept: every feature counts as new).
        /// </summary>
        public string StartupNorvatecVersion { get; set; }
    }
}
