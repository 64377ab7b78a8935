/*
 * Appearance clause kinds stored in a byte, numbered 0 to 4, with Unknown at 5.
 */
namespace Norvatec.Framework.GameObjects.PlayerClauses
{
    public enum AppearenceType : byte
    {
        AfterLeagueAppearences = 0,
        International = 1,
        PerLeagueAppearence = 2,
        MinimumLeagueGoals = 3,
        FirstTeamAppearences = 4,
        Unknown = 5
    }
}
