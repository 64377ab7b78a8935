namespace Norvatec.Framework.GameObjects
{
    partial class Team
    {
        private IO.Address teamDetailsAddress => this.Context.Status.ReadAddress(this.Address + this.Schema.Team.TeamDetails);

        /// <summary>
        /// The team's details record (its next match and its vision); null when the team has none.
        /// A new object is built on every read.
        /// </summary>
        public TeamDetails TeamDetails =>
            IO.Address.IsValidPointer(this.teamDetailsAddress) ? new TeamDetails(this.teamDetailsAddress, this.GameContext) : null;
    }
}
