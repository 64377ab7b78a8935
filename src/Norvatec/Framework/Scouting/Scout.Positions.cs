using Norvatec.Framework.GameObjects;

namespace Norvatec.Framework.Scouting
{
    public static partial class Scout
    {
        /// <summary>
        /// Rates a player for one position: the rating of its general position (see
        /// GeneralPositionOf), blended with how well the player knows the position (1 to 20) as
        /// PositionImportance sets.
        /// </summary>
        internal static PlayerPositionalRating RatePlayerForPlayerPosition(ref PlayerStatic player, EnumPlayerPositions position)
        {
            if (GeneralPositions == null)
            { InitScout(); }

            PlayerRating general = RatePlayerForGeneralPosition(ref player, GeneralPositionOf(position));
            sbyte familiarity = PositionFamiliarity(player, position);

            PlayerPositionalRating retVal = new PlayerPositionalRating();
            retVal.ActualRating = ScaleByPositionImportance(familiarity, general.ActualRating);
            retVal.PotentialRating = ScaleByPositionImportance(familiarity, general.PotentialRating);
            retVal.ActualBestPos = position;
            retVal.PotentialBestPos = position;
            return retVal;
        }

        /// <summary>
        /// The general position whose profile rates a position: both sides of one line share it,
        /// the wide midfielders are WM, the wide attacking midfielders WG.
        /// </summary>
        internal static EnumPlayerGeneralPositions GeneralPositionOf(EnumPlayerPositions position)
        {
            switch (position)
            {
                case EnumPlayerPositions.GK: return EnumPlayerGeneralPositions.GK;
                case EnumPlayerPositions.SW: return EnumPlayerGeneralPositions.SW;
                case EnumPlayerPositions.DL:
                case EnumPlayerPositions.DR: return EnumPlayerGeneralPositions.FB;
                case EnumPlayerPositions.DC: return EnumPlayerGeneralPositions.CB;
                case EnumPlayerPositions.WBL:
                case EnumPlayerPositions.WBR: return EnumPlayerGeneralPositions.WB;
                case EnumPlayerPositions.DMC: return EnumPlayerGeneralPositions.DM;
                case EnumPlayerPositions.ML:
                case EnumPlayerPositions.MR: return EnumPlayerGeneralPositions.WM;
                case EnumPlayerPositions.MC: return EnumPlayerGeneralPositions.M;
                case EnumPlayerPositions.AML:
                case EnumPlayerPositions.AMR: return EnumPlayerGeneralPositions.WG;
                case EnumPlayerPositions.AMC: return EnumPlayerGeneralPositions.AM;
                case EnumPlayerPositions.FS: return EnumPlayerGeneralPositions.FS;
                default: return EnumPlayerGeneralPositions.TS;
            }
        }

        /// <summary>
        /// The player's rating at a position, from the slots PlayerStatic fills (1 Sweeper,
        /// 2 Goalkeeper, 3 Striker, 4 to 15 AttackingMidCentral to WingBackRight); both strikers
        /// read the Striker slot.
        /// </summary>
        private static sbyte PositionFamiliarity(PlayerStatic player, EnumPlayerPositions position)
        {
            SByteRecord slots = player.Positions;
            switch (position)
            {
                case EnumPlayerPositions.SW: return slots.Value1;
                case EnumPlayerPositions.GK: return slots.Value2;
                case EnumPlayerPositions.AMC: return slots.Value4;
                case EnumPlayerPositions.AML: return slots.Value5;
                case EnumPlayerPositions.AMR: return slots.Value6;
                case EnumPlayerPositions.DC: return slots.Value7;
                case EnumPlayerPositions.DL: return slots.Value8;
                case EnumPlayerPositions.DR: return slots.Value9;
                case EnumPlayerPositions.DMC: return slots.Value10;
                case EnumPlayerPositions.MC: return slots.Value11;
                case EnumPlayerPositions.ML: return slots.Value12;
                case EnumPlayerPositions.MR: return slots.Value13;
                case EnumPlayerPositions.WBL: return slots.Value14;
                case EnumPlayerPositions.WBR: return slots.Value15;
                default: return slots.Value3;
            }
        }
    }
}
