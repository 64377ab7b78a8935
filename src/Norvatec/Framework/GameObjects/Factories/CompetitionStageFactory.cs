/*
 * Resolves competition-stage objects to LeagueStage, GroupStage, CupStage or EmptyStage wrappers,
 * by a fragment of the class name first and, when none matches, by object size.
 */
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Factories;

internal class CompetitionStageFactory : BaseObjectFactory<CompetitionStages.CompetitionStage>
{
    /// <summary>
    /// An invalid vtable pointer gives null, and an unknown class name doesn't reject the vtable,
    /// so the size lookup is still tried.
    /// </summary>
    public CompetitionStageFactory(GameContext gameContext)
        : base(gameContext, mustHaveValidVtableAddress: true, mustHaveKnownVTableName: false)
    {
        var definitions = gameContext.siz.saa.dez;
        vtableTypes = new Dictionary<Address, Type>();
        classNameTypes = new List<KeyValuePair<string, Type>>
        {
            new KeyValuePair<string, Type>("LEAGUE_STAGE", typeof(LeagueStage)),
            new KeyValuePair<string, Type>("GROUP_STAGE", typeof(GroupStage)),
            new KeyValuePair<string, Type>("CUP_STAGE", typeof(CupStage)),
            new KeyValuePair<string, Type>("EMPTY_STAGE", typeof(EmptyStage))
        };
        // The sizes come from gameContext.siz.saa.dez; the initializer adds by key, so two equal
        // sizes would throw.
        objectSizeTypes = new Dictionary<int, Type>
        {
            { definitions.ryp.epa, typeof(LeagueStage) },
            { definitions.ryq.epa, typeof(GroupStage) },
            { definitions.ryr.epa, typeof(CupStage) },
            { definitions.rys.epa, typeof(EmptyStage) }
        };
        ignoredClassNames = new HashSet<string>();
    }
}
