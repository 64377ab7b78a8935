namespace Norvatec.Framework.GameObjects
{
    internal partial class Nation
    {
        /// <summary>
        /// The nation's record read as its national team container (that class wraps the nation
        /// record), over the same address.
        /// </summary>
        internal NationalTeamContainer NationalTeamContainer => new NationalTeamContainer(Address, (GameContext)Context);
    }
}
