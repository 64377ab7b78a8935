using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.CompetitionStages;

/// <summary>
/// The stage as the competition rules list it: whichever its kind, a stage played as a league has
/// its table at Standings and a stage played in groups its groups at Groups.
/// </summary>
internal abstract partial class CompetitionStage
{
    /// <summary>
    /// The league table of a stage played as a league. A count outside 1 to 99 is taken as no
    /// table, and null is returned, as for Groups.
    /// </summary>
    public ObjectMemoryList<Standing> Standings
    {
        get
        {
            var standings = new ObjectMemoryList<Standing>(Address + (int) Schema.lst.Standings, 0, Context);
            var count = standings.Count;
            return count > 0 && count < 100 ? standings : null;
        }
    }

    /// <summary>
    /// The groups of a stage played in groups, each a league stage of its own.
    /// </summary>
    public ObjectMemoryList<GroupLeagueStage> Groups
    {
        get
        {
            var groups = new ObjectMemoryList<GroupLeagueStage>(Address + (int) Schema.lst.Groups, 0, Context);
            var count = groups.Count;
            return count > 0 && count < 100 ? groups : null;
        }
    }

    public CompetitionStagePrizeMoney PrizeMoney
    {
        get
        {
            var standings = Standings;

            // A stage with no standings entries gets null here, and the prize money pointer is
            // not followed.
            if (standings == null || standings.Count <= 0) return null;

            return new CompetitionStagePrizeMoney(Context.Status.dzm(Address + (int) Schema.lst.cix), Context);
        }
    }
}
