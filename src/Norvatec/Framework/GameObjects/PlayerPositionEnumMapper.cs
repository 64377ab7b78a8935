/*
 * Converts between specific player positions and broader position groups using two static
 * dictionaries that mirror each other. Each of the fourteen specific positions maps to one group.
 * Each of the ten groups lists its specific positions, with left before right. Both lookups use
 * the dictionary indexer, so a key missing from a map throws KeyNotFoundException. When adding a
 * position, update both maps, or lookups in one direction will throw.
 */
namespace Norvatec.Framework.GameObjects
{
    using System.Collections.Generic;

    internal class PlayerPositionEnumMapper
    {
        /// <summary>
        /// Throws KeyNotFoundException for any value outside the fourteen keys, such as an
        /// undefined value cast to PlayerPosition.
        /// </summary>
        public static PlayerGeneralPosition GetGeneralPositionFrom(PlayerPosition playerPosition)
        {
            return GENERAL_POSITION_TO_PLAYER_POSITION_MAP[playerPosition];
        }

        /// <summary>
        /// Returns the list object stored in the map itself, so a caller that adds or removes items
        /// changes the result of every later call for that group.
        /// </summary>
        public static List<PlayerPosition>
            GetPositionsForGeneralPosition(PlayerGeneralPosition playerGeneralPosition)
        {
            return PLAYER_POSITION_TO_GENERAL_POSITION_MAP[playerGeneralPosition];
        }

        /// <summary>
        /// Keyed by PlayerPosition despite its name. Left and right variants collapse into a single
        /// wide or wing-back group, so both DefenderLeft and DefenderRight give DefenderWide.
        /// </summary>
        private static readonly Dictionary<PlayerPosition, PlayerGeneralPosition> GENERAL_POSITION_TO_PLAYER_POSITION_MAP = new()
        {
            {PlayerPosition.Goalkeeper, PlayerGeneralPosition.Goalkeeper},
            {PlayerPosition.DefenderCentral, PlayerGeneralPosition.DefenderCentral},
            {PlayerPosition.DefenderLeft, PlayerGeneralPosition.DefenderWide},
            {PlayerPosition.DefenderRight, PlayerGeneralPosition.DefenderWide},
            {PlayerPosition.DefensiveMidfielder, PlayerGeneralPosition.DefensiveMidfielder},
            {PlayerPosition.WingBackLeft, PlayerGeneralPosition.WingBack},
            {PlayerPosition.WingBackRight, PlayerGeneralPosition.WingBack},
            {PlayerPosition.MidfielderCentral, PlayerGeneralPosition.MidfielderCentral},
            {PlayerPosition.MidfielderLeft, PlayerGeneralPosition.MidfielderWide},
            {PlayerPosition.MidfielderRight, PlayerGeneralPosition.MidfielderWide},
            {PlayerPosition.AttackingMidfielderCentral, PlayerGeneralPosition.AttackingMidfielderCentral},
            {PlayerPosition.AttackingMidfielderLeft, PlayerGeneralPosition.AttackingMidfielderWide},
            {PlayerPosition.AttackingMidfielderRight, PlayerGeneralPosition.AttackingMidfielderWide},
            {PlayerPosition.Striker, PlayerGeneralPosition.Striker},
        };

        /// <summary>
        /// Keyed by PlayerGeneralPosition despite its name. It holds ten entries, and each list is
        /// the exact inverse of the map above.
        /// </summary>
        private static readonly Dictionary<PlayerGeneralPosition, List<PlayerPosition>> PLAYER_POSITION_TO_GENERAL_POSITION_MAP = new()
        {
            { PlayerGeneralPosition.Goalkeeper, new() { PlayerPosition.Goalkeeper } },
            { PlayerGeneralPosition.DefenderCentral, new() { PlayerPosition.DefenderCentral } },
            { PlayerGeneralPosition.DefenderWide, new() { PlayerPosition.DefenderLeft, PlayerPosition.DefenderRight } },
            { PlayerGeneralPosition.DefensiveMidfielder, new() { PlayerPosition.DefensiveMidfielder } },
            { PlayerGeneralPosition.WingBack, new() { PlayerPosition.WingBackLeft, PlayerPosition.WingBackRight } },
            { PlayerGeneralPosition.MidfielderCentral, new() { PlayerPosition.MidfielderCentral } },
            { PlayerGeneralPosition.MidfielderWide, new() { PlayerPosition.MidfielderLeft, PlayerPosition.MidfielderRight } },
            { PlayerGeneralPosition.AttackingMidfielderCentral, new() { PlayerPosition.AttackingMidfielderCentral } },
            { PlayerGeneralPosition.AttackingMidfielderWide, new() { PlayerPosition.AttackingMidfielderLeft, PlayerPosition.AttackingMidfielderRight } },
            { PlayerGeneralPosition.Striker, new() { PlayerPosition.Striker } },
        };
    }
}
