using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.CompetitionStages;

/// <summary>
/// Where the fields of the competition stage settings lie, relative to their memory address,
/// under the names the newer stage objects use. A settings record starts with its vtable, then
/// the competition and name pointers of CompetitionStagesSettingsOffsets (8 and 16); the fields
/// here follow in declaration order, each as wide as its reads and writes, without overlap.
/// </summary>
internal static class GameStructure
{
    /// <summary>
    /// A league stage: the common stage fields, then the header (three pointers) of its table of
    /// standings.
    /// </summary>
    internal static readonly CompetitionStage_Structure LeagueStage = new CompetitionStage_Structure(standings: 40, size: 64);

    /// <summary>
    /// A group stage: the header of its groups (each a league stage of its own), then a pointer to
    /// the array of the teams drawn into groups and the number of those teams.
    /// </summary>
    internal static readonly CompetitionStage_Structure GroupStage = new CompetitionStage_Structure(groups: 40, groupTeams: 64, groupTeamsCount: 72, size: 76);

    /// <summary>
    /// A cup stage: a pointer to the array of its teams, a pointer to the array of its rounds of
    /// ties, and the number of its teams.
    /// </summary>
    internal static readonly CompetitionStage_Structure CupStage = new CompetitionStage_Structure(teams: 40, roundTies: 48, teamsCount: 56, size: 60);

    /// <summary>
    /// An empty stage: the common stage fields only.
    /// </summary>
    internal static readonly CompetitionStage_Structure EmptyStage = new CompetitionStage_Structure(size: 40);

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
