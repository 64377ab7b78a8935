using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Scout.Rates;

namespace Norvatec.Framework.Scouting
{
    /// <summary>
    /// The position lists the rating panels read (RefreshRates, GeneralPositionRatings,
    /// PlayerPositionRatings), forwarded to the scout that rates the program's players.
    /// </summary>
    public partial class PlayerRating
    {
        private List<GeneralPositionRate> generalPositionRatings = new List<GeneralPositionRate>();
        private List<PlayerPositionRate> playerPositionRatings = new List<PlayerPositionRate>();

        internal IEnumerable<GeneralPositionRate> GeneralPositionRatings => generalPositionRatings;

        internal IEnumerable<PlayerPositionRate> PlayerPositionRatings => playerPositionRatings;

        /// <summary>
        /// Rates the player again for each general position and each pitch position through
        /// Scout.RatePlayerForGeneralPosition and Scout.RatePlayerForPlayerPosition.
        /// </summary>
        internal void RefreshRates(Player player)
        {
            var playerStatic = new PlayerStatic(player);
            var general = new List<GeneralPositionRate>();
            foreach (var (position, scoutPosition) in GeneralPositionsOfScout)
            {
                var rating = Scout.RatePlayerForGeneralPosition(ref playerStatic, scoutPosition);
                general.Add(new GeneralPositionRate(position, rating.ActualRating, rating.PotentialRating));
            }

            var positions = new List<PlayerPositionRate>();
            foreach (var (position, scoutPosition) in PositionsOfScout)
            {
                var rating = Scout.RatePlayerForPlayerPosition(ref playerStatic, scoutPosition);
                positions.Add(new PlayerPositionRate(position, rating.ActualRating, rating.PotentialRating));
            }

            generalPositionRatings = general;
            playerPositionRatings = positions;
        }

        // The scout's names for the positions; the striker is its forward striker (FS).
        private static readonly (PlayerGeneralPosition, EnumPlayerGeneralPositions)[] GeneralPositionsOfScout =
        {
            (PlayerGeneralPosition.Goalkeeper, EnumPlayerGeneralPositions.GK),
            (PlayerGeneralPosition.DefenderCentral, EnumPlayerGeneralPositions.CB),
            (PlayerGeneralPosition.FullBack, EnumPlayerGeneralPositions.FB),
            (PlayerGeneralPosition.WingBack, EnumPlayerGeneralPositions.WB),
            (PlayerGeneralPosition.DefensiveMidfielder, EnumPlayerGeneralPositions.DM),
            (PlayerGeneralPosition.MidfielderCentral, EnumPlayerGeneralPositions.M),
            (PlayerGeneralPosition.WideMidfielder, EnumPlayerGeneralPositions.WM),
            (PlayerGeneralPosition.AttackingMidfielderCentral, EnumPlayerGeneralPositions.AM),
            (PlayerGeneralPosition.Winger, EnumPlayerGeneralPositions.WG),
            (PlayerGeneralPosition.Striker, EnumPlayerGeneralPositions.FS),
        };

        private static readonly (PlayerPosition, EnumPlayerPositions)[] PositionsOfScout =
        {
            (PlayerPosition.Goalkeeper, EnumPlayerPositions.GK),
            (PlayerPosition.DefenderLeft, EnumPlayerPositions.DL),
            (PlayerPosition.DefenderCentral, EnumPlayerPositions.DC),
            (PlayerPosition.DefenderRight, EnumPlayerPositions.DR),
            (PlayerPosition.DefensiveMidfielder, EnumPlayerPositions.DMC),
            (PlayerPosition.WingBackLeft, EnumPlayerPositions.WBL),
            (PlayerPosition.WingBackRight, EnumPlayerPositions.WBR),
            (PlayerPosition.MidfielderLeft, EnumPlayerPositions.ML),
            (PlayerPosition.MidfielderCentral, EnumPlayerPositions.MC),
            (PlayerPosition.MidfielderRight, EnumPlayerPositions.MR),
            (PlayerPosition.AttackingMidfielderLeft, EnumPlayerPositions.AML),
            (PlayerPosition.AttackingMidfielderCentral, EnumPlayerPositions.AMC),
            (PlayerPosition.AttackingMidfielderRight, EnumPlayerPositions.AMR),
            (PlayerPosition.Striker, EnumPlayerPositions.FS),
        };
    }
}
