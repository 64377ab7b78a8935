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
