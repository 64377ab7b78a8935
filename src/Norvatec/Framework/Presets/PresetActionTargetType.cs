namespace Norvatec.Framework.Presets
{
    /// <summary>
    /// Values run from 0 to 10 with no gaps, so keep each number fixed.
    /// </summary>
    public enum PresetActionTargetType
    {
        [PresetActionTargetTypeItem(Player)]
        Player = 0,
        [PresetActionTargetTypeItem(Player)]
        TeamPlayers = 1,
        [PresetActionTargetTypeItem(Staff)]
        Staff = 2,
        [PresetActionTargetTypeItem(Staff)]
        TeamStaffMembers = 3,
        Gamer = 4,
        Nation = 5,
        Club = 6,
        [PresetActionTargetTypeItem(Staff)]
        ClubStaffMembers = 7,
        Team = 8,
        City = 9,
        /// <summary>
        /// The name the target locator and the runners use for Player, with the same item kind.
        /// </summary>
        [PresetActionTargetTypeItem(Player)]
        Players = Player,
        Official = 10,
    }
}
