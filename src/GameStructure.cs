using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.CompetitionStages;

/// <summary>
/// Where the fields of the competition stage settings lie, relative to their memory address,
/// under the names the newer stage objects use. A settings record starts with its vtable, then
/// the competition and name pointers of CompetitionStagesSettingsOffsets (8 and 16); the fields
/// here follow in declaration order, each as wide as its reads and writes, without overlap. A
/// stage's own fields follow the common ones (to 36) and the pointer to its prize money that the
/// competition rules read (GameIdTable.CompetitionStageTable, at 40). The rules read a stage's
/// standings (48) and groups (72) whatever its kind, so those two lists keep their own places, and
/// the other kinds' fields follow them.
/// </summary>
internal static class GameStructure
{
    /// <summary>
    /// A league stage: the common stage fields, then the header (three pointers) of its table of
    /// standings.
    /// </summary>
    internal static readonly CompetitionStage_Structure LeagueStage = new CompetitionStage_Structure(standings: 48, size: 72);

    /// <summary>
    /// A group stage: the header of its groups (each a league stage of its own), then a pointer to
    /// the array of the teams drawn into groups and the number of those teams.
    /// </summary>
    internal static readonly CompetitionStage_Structure GroupStage = new CompetitionStage_Structure(groups: 72, groupTeams: 96, groupTeamsCount: 104, size: 108);

    /// <summary>
    /// A cup stage: a pointer to the array of its teams, a pointer to the array of its rounds of
    /// ties, and the number of its teams.
    /// </summary>
    internal static readonly CompetitionStage_Structure CupStage = new CompetitionStage_Structure(teams: 96, roundTies: 104, teamsCount: 112, size: 116);

    /// <summary>
    /// An empty stage: the common stage fields only.
    /// </summary>
    internal static readonly CompetitionStage_Structure EmptyStage = new CompetitionStage_Structure(size: 48);

    internal static class StageSettings
    {
        internal static class Rounds
        {
            /// <summary>The header (three pointers) of the array of the stage's rounds.</summary>
            internal const int RoundList = 24;
        }

        internal static class PrizeMoney
        {
            /// <summary>A pointer to the prize money of each place, four 32-bit values.</summary>
            internal const int Values = 48;
            internal const int PerWin = 56;
            internal const int PerDraw = 60;
            internal const int PerDefeat = 64;
        }
    }
}
