namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>Whether the team lists' actions apply to the whole list rather than the selection.</summary>
        public bool TeamListsApplyToAll { get; set; }
    }
}

namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>The facepack installer's last choices; null until it has installed once.</summary>
        public LastFacepackSettings LastFacepackSettings { get; set; }
    }
}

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

namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>
        /// Names are changed by pointing a person at another name record that the game already
        /// holds (picked in a search), as the player and staff screens do; typed names are then
        /// not written in place.
        /// </summary>
        public bool AreNamesAddressable => true;
    }
}
