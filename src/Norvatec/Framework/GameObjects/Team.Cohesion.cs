namespace Norvatec.Framework.GameObjects
{
    partial class Team
    {
        /// <summary>
        /// How well each of the team's players has settled in it: one record a player, by his id.
        /// </summary>
        internal ObjectMemoryList<TeamCohesion> Cohesion =>
            new ObjectMemoryList<TeamCohesion>(this.Address + this.Schema.Team.Cohesion, StaticOffsets.TeamCohesion.RecordSize, this.Context);
    }
}
