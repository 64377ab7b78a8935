using System.Collections.Generic;

namespace Norvatec.Framework.GameObjects
{
    partial class Team
    {
        /// <summary>
        /// The squad: the pointer list whose count NumberOfPlayers reads. Every access builds a new
        /// list over team memory, like AbstractClub.Teams.
        /// </summary>
        public ObjectMemoryList<Player> Players => new ObjectMemoryList<Player>(this.Address + this.Schema.Team.Players, 0, this.Context);

        /// <summary>
        /// The competitions the team plays in: its league, then its continental competition, each
        /// only when set. A new list is built on every read.
        /// </summary>
        public List<League> Competitions
        {
            get
            {
                var competitions = new List<League>();
                var league = this.League;
                if (league != null)
                {
                    competitions.Add(league);
                }

                var european = this.EuropeanCompetition;
                if (european != null)
                {
                    competitions.Add(european);
                }

                return competitions;
            }
        }

        /// <summary>
        /// Puts b into the squad slot that holds a, matching by address as the squad list stores
        /// it. Returns false, and writes nothing, when a is not in the squad.
        /// </summary>
        internal bool SwitchPlayersInSquad(Player a, Player b) => this.Players.TryFindSlot(a.Address, b.Address);
    }
}
