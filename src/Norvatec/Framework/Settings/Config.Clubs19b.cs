namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>Whether the team lists' actions apply to the whole list rather than the selection.</summary>
        public bool TeamListsApplyToAll { get; set; }
    }
}
