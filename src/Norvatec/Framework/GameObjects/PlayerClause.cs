/*
 * Base class for a record that ties a player, identified by a numeric ID, to a club. Subclasses
 * supply the ID and the club. The Player getter looks up the matching player among the context's
 * players on each access, and IsValid checks the ID, the player and the club in turn.
 */
using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    abstract class PlayerClause : BaseObject
    {
        abstract internal int PlayerUID { get; set; }
        /// <summary>
        /// Searches anew on each access. When the context has no player list, it logs an error and
        /// returns null instead of throwing.
        /// </summary>
        public Player Player
        {
            get
            {
                PlayerClause.PlayerIdMatcher matcher = new PlayerClause.PlayerIdMatcher();
                matcher.TargetPlayerId = PlayerUID;
                if (GameDataSource.Players == null)
                {
                    FrameworkLog.GeneralLogger.Error("Game context has no players");
                    return null;
                }
                return GameDataSource.Players.Find(new Predicate<Player>(matcher.MatchesPlayerId));
            }
        }

        public abstract Club Club { get; set; }

        /// <summary>
        /// The game whose players the clause is searched among: this clause's own context.
        /// </summary>
        protected IGameEntity GameDataSource => Context;

        public PlayerClause(Address address, IGameEntity context)
            : base(address, context)
        {
        }

        /// <summary>
        /// A non-positive ID fails before any search is made; otherwise the Player getter runs up
        /// to twice, with one search each time.
        /// </summary>
        internal override bool IsValid()
        {
            int playerUID = this.PlayerUID;
            if (playerUID <= 0)
            {
                return false;
            }
            if (Player == null)
            {
                return false;
            }
            if (!this.Player.IsValid())
            {
                return false;
            }
            if (Club == null)
            {
                return false;
            }
            return Club.IsValid();
        }

        private sealed class PlayerIdMatcher
        {
            public int TargetPlayerId;

            internal bool MatchesPlayerId(Player o)
            {
                return o.ID == this.TargetPlayerId;
            }
        }

    }
}
