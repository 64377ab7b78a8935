/*
 * Reads a team's next fixture and vision data from game memory by following pointers at fixed
 * offsets from MemoryAddress. Every getter reads memory afresh and builds new wrapper objects, and
 * nothing is cached between calls.
 */
namespace Norvatec.Framework.GameObjects;

using Norvatec.Framework.IO;
using Static = StaticOffsets;

internal class TeamDetails : BaseObject
{
    public TeamDetails(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    /// <summary>
    /// Wraps the opponent pointer as a Team and returns that team's Club rather than the team
    /// itself.
    /// </summary>
    public AbstractClub? NextMatchOpponent =>
        new Team(this.GameContext.Memory.ReadAddress(this.MemoryAddress +
                Static.Teams.TeamDetails.NextFixtureOpponent), this.GameContext)
            .Club;

    public DateTime NextMatchDate =>
        this.GameContext.Memory.ReadDateTimeFromStruct(
            this.MemoryAddress + Static.Teams.TeamDetails.NextFixtureStartDate, true);

    /// <summary>
    /// Two pointer hops: read the competition pointer, add the league offset to it, then read the
    /// league pointer stored there and wrap it.
    /// </summary>
    public League? NextMatchCompetition =>
        new League(
            this.GameContext.Memory.ReadAddress(
                this.GameContext.Memory.ReadAddress(
                    this.MemoryAddress + Static.Teams.TeamDetails.NextFixtureCompetition) +
                Static.Teams.TeamDetails.NextFixtureCompetitionLeague), this.GameContext);

    /// <summary>
    /// The collection is given sizeof(long) * 3, which is 24 bytes.
    /// </summary>
    public CollectionPointer<CompetitionVision> CompetitionsVision =>
        new CollectionPointer<CompetitionVision>(
            this.MemoryAddress + Static.Teams.TeamDetails.Vision.CompetitionsVision, sizeof(long) * 3, this.GameContext);

    public ClubVision? ClubVision
    {
        get
        {
            Address visionAddress = this.GameContext.Memory.ReadAddress(
                this.MemoryAddress + Static.Teams.TeamDetails.Vision.ClubVision);

            // A zero pointer gives null rather than a ClubVision built over address zero.
            return visionAddress == Address.Zero ? null : new ClubVision(visionAddress, this.GameContext);
        }
    }
}
