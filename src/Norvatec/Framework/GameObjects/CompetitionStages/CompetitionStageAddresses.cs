namespace Norvatec.Framework.GameObjects.CompetitionStages;

/// <summary>
/// Where the fields that every competition stage has lie, relative to the stage's memory address:
/// after the vtable, pointers to its competition, its parent stage and its settings, then its
/// index among the competition's stages (32 bits).
/// </summary>
internal class CompetitionStageAddresses
{
    public int spl_ActualCompetition => 8;

    public int spl_ParentStage => 16;

    public int spl_StageSetting => 24;

    public int i32_StageIndex => 32;
}

/// <summary>
/// The fields of one kind of stage (GameStructure.LeagueStage, GroupStage, CupStage, EmptyStage):
/// the common ones, then those of its kind, laid out after the common ones; a field the kind lacks
/// is 0. Size is the end of the record, by which the stage factory tells the kinds apart.
/// </summary>
internal class CompetitionStage_Structure : CompetitionStageAddresses
{
    public CompetitionStage_Structure(int size, int standings = 0, int groups = 0, int groupTeams = 0, int groupTeamsCount = 0,
        int teams = 0, int roundTies = 0, int teamsCount = 0)
    {
        Size = size;
        Standings = standings;
        Groups = groups;
        GroupTeams = groupTeams;
        GroupTeamsCount = groupTeamsCount;
        Teams = teams;
        RoundTies = roundTies;
        TeamsCount = teamsCount;
    }

    public int Size { get; }

    /// <summary>The pointer to the stage's settings; the same field as spl_StageSetting.</summary>
    public int Settings => spl_StageSetting;

    public int Standings { get; }

    public int Groups { get; }

    public int GroupTeams { get; }

    public int GroupTeamsCount { get; }

    public int Teams { get; }

    public int RoundTies { get; }

    public int TeamsCount { get; }
}
