using Norvatec.Framework.GameObjects.Contracts;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Byte codes 0 to 9 for broad position groups, a separate numbering from PlayerPosition.
    /// </summary>
    public enum PlayerGeneralPosition : byte
    {
        Goalkeeper = 0x00,
        DefenderCentral = 0x01,
        FullBack = 0x02,
        WingBack = 0x03,
        DefensiveMidfielder = 0x04,
        MidfielderCentral = 0x05,
        WideMidfielder = 0x06,
        AttackingMidfielderCentral = 0x07,
        Winger = 0x08,
        Striker = 0x09,

        // The names the position maps use for the wide positions.
        DefenderWide = FullBack,
        MidfielderWide = WideMidfielder,
        AttackingMidfielderWide = Winger,

        // The names the scout's rating settings use. (Enum.GetValues lists each name, so the
        // callers that list the positions take the distinct values.)
        Fullback = FullBack,
        Wingback = WingBack,
        Defender = DefenderCentral,
        CentralMidfielder = MidfielderCentral,
        AttackingMidfielder = AttackingMidfielderCentral,
        AttackMidfielder = AttackingMidfielderCentral,
        Forward = Striker,
    }

    /// <summary>
    /// Byte codes 0x00 to 0x0D; equal numbers here and in PlayerGeneralPosition name different
    /// positions, e.g. 0x01 is DefenderCentral there but DefenderLeft here.
    /// </summary>
    public enum PlayerPosition : byte
    {
        Goalkeeper = 0x00,
        DefenderLeft = 0x01,
        DefenderCentral = 0x02,
        DefenderRight = 0x03,
        DefensiveMidfielder = 0x04,
        WingBackLeft = 0x05,
        WingBackRight = 0x06,
        MidfielderLeft = 0x07,
        MidfielderCentral = 0x08,
        MidfielderRight = 0x09,
        AttackingMidfielderLeft = 0x0A,
        AttackingMidfielderCentral = 0x0B,
        AttackingMidfielderRight = 0x0C,
        Striker = 0x0D,
    }
}

namespace Norvatec.Framework.GameObjects.Enums
{
    /// <summary>
    /// Two ranges: the named roles from CompleteWingBack use 0 to 15 and the roles from Goalkeeper
    /// use 0x61 to 0x7F.
    /// </summary>
    public enum PositionRole
    {
        /// <summary>
        /// Unset is 15, not 0; 0 is CompleteWingBack.
        /// </summary>
        Unset = 15, 

        CompleteWingBack = 0,
        Regista = 1,
        FalseNine = 2,
        ShadowStriker = 3,
        WideTargetForward = 4,
        WidePlaymaker = 5,
        InvertedWingBack = 6,
        Raumdeuter = 7,
        RoamingPlaymaker = 8,
        Mezzala = 9,
        InvertedWinger = 10,
        Carrilero = 11,
        SegundoVolante = 12,
        WideCentreBack = 13,
        InvertedFullBack = 15,

        Goalkeeper = 0x61,
        CentralDefender = 0x62,
        FullBack = 0x63,
        WingBack = 0x64,
        DefensiveMidfielder = 0x65,
        CentralMidfielder = 0x66,
        WideMidfielder = 0x67,
        Winger = 0x68,
        AttackingMidfielder = 0x69,
        DeepLyingForward = 0x6A,
        AdvancedForward = 0x6B,
        SweeperKeeper = 0x6C,
        Libero = 0x6E,
        DeepLyingPlaymaker = 0x6F,
        BoxToBoxMidfielder = 0x70,
        AdvancedPlaymaker = 0x71,
        TargetForward = 0x72,
        Poacher = 0x73,
        CompleteForward = 0x74,
        BallPlayingDefender = 0x75,
        InsideForward = 0x76,
        BallWinningMidfielder = 0x77,
        NoNonsenseCentreBack = 0x78,
        DefensiveWinger = 0x79,
        PressingForward = 0x7A,
        Trequartista = 0x7B,
        Anchor = 0x7C,
        HalfBack = 0x7D,
        NoNonsenseFullBack = 0x7E,
        Enganche = 0x7F,

        // The names TrainingNewPosition gives its roles. Sweeper takes the free code just below
        // Libero, as it stands just below Libero in the older bit numbering.
        AnchorMan = Anchor,
        TargetMan = TargetForward,
        Sweeper = 0x6D,
    }
}
