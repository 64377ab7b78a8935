/*
 * Picks the clause class for a block of game memory. The 32-bit value at the block's start is the
 * key into a static cache of learned clause types. On a miss, each clause type not yet learned is
 * constructed in a fixed order, and the first whose IsValid passes is returned and recorded
 * against that key. Keys already in the cache skip validation entirely.
 */
using System.Collections.Generic;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.PlayerClauses
{
    static class PlayerClauseFactory
    {
        private static Dictionary<int, System.Type> _actionClauses = new Dictionary<int, System.Type>();
        private static PlayerClause _playerClause = null;

        internal static object Create(Address a, IGameEntity ga)
        {
            int objectID = ga.Status.ReadInt32(a);
            // A hit builds the cached type directly, with no IsValid check.
            if (_actionClauses.TryGetValue(objectID, out System.Type actionType))
            {
                object actionClause = System.Activator.CreateInstance(actionType, new object[] { a, ga });
                _playerClause = actionClause as PlayerClause;
                return actionClause;
            }

            var PlayerClause = Create<AppearanceMoneyClause>(a, ga);
            if (PlayerClause != null)
                return PlayerClause;

            PlayerClause = Create<CompetitionBonusClause>(a, ga);
            if (PlayerClause != null)
                return PlayerClause;

            PlayerClause = Create<SellOnClause>(a, ga);
            if (PlayerClause != null)
                return PlayerClause;

            PlayerClause = Create<ArrangeFriendlyClause>(a, ga);
            if (PlayerClause != null)
                return PlayerClause;

            PlayerClause = Create<PlayerBuyBackClause>(a, ga);
            if (PlayerClause != null)
                return PlayerClause;
            

            return null;
        }

        private static PlayerClause Create<T>(Address a, IGameEntity ga) where T : PlayerClause
        {
            // Each type maps to one key at most: if key 7 first validates as
            // CompetitionBonusClause, later key-9 blocks are tried only against the remaining four
            // types.
            if (_actionClauses.ContainsValue(typeof(T)))
                return null;

            T clause = (T)System.Activator.CreateInstance(typeof(T), new object[] { a, ga });
            if (clause.IsValid())
            {
                // Add cannot meet a duplicate key here, because probing only runs after
                // TryGetValue missed that key.
                _actionClauses.Add(ga.Status.ReadInt32(a), typeof(T));
                return clause;
            }

            return null;
        }
    }
}
