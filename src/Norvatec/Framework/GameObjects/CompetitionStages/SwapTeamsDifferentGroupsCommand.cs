using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.Validations;

namespace Norvatec.Framework.GameObjects.CompetitionStages;

/// <summary>
/// Moves team A from its group to team B's group and team B to team A's: each group's team slot
/// of the one team takes the other (CompetitionStage.SwapTeams), and so do the group's fixtures
/// that have not been played yet.
/// </summary>
internal class SwapTeamsDifferentGroupsCommand
{
    private readonly Team teamA;
    private readonly CompetitionStage groupTeamA;
    private readonly Team teamB;
    private readonly CompetitionStage groupTeamB;

    internal SwapTeamsDifferentGroupsCommand(Team teamA, CompetitionStage groupTeamA, Team teamB, CompetitionStage groupTeamB)
    {
        this.teamA = teamA;
        this.groupTeamA = groupTeamA;
        this.teamB = teamB;
        this.groupTeamB = groupTeamB;
    }

    /// <summary>
    /// An error when a team's group is unknown or both teams are in the same group; a warning when
    /// either team has already played in its group (those results stay as they are).
    /// </summary>
    internal List<ValidationResult> Validate()
    {
        if (groupTeamA == null || groupTeamB == null)
        {
            return [new ValidationResult(Translations.Get("SwapTeams/GroupNotFound", "The group of one of the teams could not be found.", true), ValidationResultType.Error)];
        }

        if (groupTeamA == groupTeamB)
        {
            return [new ValidationResult(Translations.Get("SwapTeams/SameGroup", "Both teams are in the same group.", true), ValidationResultType.Error)];
        }

        if (PlayedFixtures(groupTeamA, teamA).Any() || PlayedFixtures(groupTeamB, teamB).Any())
        {
            return [new ValidationResult(Translations.Get("SwapTeams/GamesAlreadyPlayed", "At least one of the teams has already played games in its group; those results are kept.", true), ValidationResultType.Warning)];
        }

        return [ValidationResult.OkResult];
    }

    internal void Execute()
    {
        MoveTeam(groupTeamA, teamA, teamB);
        MoveTeam(groupTeamB, teamB, teamA);
    }

    private static void MoveTeam(CompetitionStage group, Team leaving, Team joining)
    {
        // The fixtures are read before the slots change: a group's fixtures are found by its
        // index, not by its teams.
        var fixtures = group.Fixtures.Where(x => x is not FixtureResult).ToList();
        group.SwapTeams(leaving, joining);

        foreach (var fixture in fixtures)
        {
            if (fixture.HomeTeam == leaving) fixture.HomeTeam = joining;
            if (fixture.AwayTeam == leaving) fixture.AwayTeam = joining;
        }
    }

    private static IEnumerable<Fixture> PlayedFixtures(CompetitionStage group, Team team) =>
        group.Fixtures.Where(x => x is FixtureResult && (x.HomeTeam == team || x.AwayTeam == team));
}
