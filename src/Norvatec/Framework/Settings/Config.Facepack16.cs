namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>The facepack installer's last choices; null until it has installed once.</summary>
        public LastFacepackSettings LastFacepackSettings { get; set; }
    }
}
