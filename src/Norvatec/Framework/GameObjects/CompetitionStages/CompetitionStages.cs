
namespace Norvatec.Framework.GameObjects.CompetitionStages
{
    enum CompetitionStageType
    {
        None = 0,
        League = 1,
        Group = 2,
        Cup = 3,
        Empty = 4,
        // A league's type by its last stage, as the older League names it.
        Normal = League,
        Groups = Group,
        Unknown = None
    }

    /// <summary>
    /// Lost is 10, apart from the win codes 1 to 3; 0 means not played.
    /// </summary>
    enum TieResult
    {
        NotPlayed = 0,
        Won = 1,
        WonOnExtraTime = 2,
        WonOnPenalties = 3,
        Lost = 10
    }
}
