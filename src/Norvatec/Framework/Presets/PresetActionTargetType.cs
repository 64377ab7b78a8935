namespace Norvatec.Framework.Presets
{
    /// <summary>
    /// Values run from 0 to 9 with no gaps, so keep each number fixed.
    /// </summary>
    public enum PresetActionTargetType
    {
        Player = 0,
        TeamPlayers = 1,
        Staff = 2,
        TeamStaffMembers = 3,
        Gamer = 4,
        Nation = 5,
        Club = 6,
        ClubStaffMembers = 7,
        Team = 8,
        City = 9,
    }
}
