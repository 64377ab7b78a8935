/*
 * Internal list of selectable positions and roles for player search, with contiguous explicit
 * values from Goalkeeper at zero through WideCentreBack at 44.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Players
{
    enum SelectablePositionRoleEnum
    {
        /// <summary>
        /// Negative so it stays outside the 0 to 44 range; the enum's default value is Goalkeeper,
        /// not None.
        /// </summary>
        None = -1,
        Goalkeeper = 0,
        SweeperKeeper = 1,
        CentralDefender = 2,
        FullBack = 3,
        WingBack = 4,
        DefensiveMidfielder = 5,
        CentralMidfielder = 6,
        WideMidfielder = 7,
        Winger = 8,
        AttackingMidfielder = 9,
        DeepLyingForward = 10,
        AdvancedForward = 11,
        Libero = 12,
        DeepLyingPlaymaker = 13,
        BoxToBoxMidfielder = 14,
        AdvancedPlaymaker = 15,
        TargetForward = 16,
        Poacher = 17,
        CompleteForward = 18,
        BallPlayingDefender = 19,
        InsideForward = 20,
        BallWinningMidfielder = 21,
        NoNonsenseCentreBack = 22,
        DefensiveWinger = 23,
        PressingForward = 24,
        Trequartista = 25,
        Anchor = 26,
        HalfBack = 27,
        NoNonsenseFullBack = 28,
        Enganche = 29,
        CompleteWingBack = 30,
        InvertedFullBack = 31,
        Regista = 32,
        FalseNine = 33,
        ShadowStriker = 34,
        WideTargetForward = 35,
        WidePlaymaker = 36,
        InvertedWingBack = 37,
        Raumdeuter = 38,
        RoamingPlaymaker = 39,
        SegundoVolante = 40,
        InvertedWinger = 41,
        Mezzala = 42,
        Carrilero = 43,
        /// <summary>
        /// Highest value; any number above 44 has no named member.
        /// </summary>
        WideCentreBack = 44,
    }
}
