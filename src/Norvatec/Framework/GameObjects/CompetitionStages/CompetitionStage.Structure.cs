using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.CompetitionStages;

/// <summary>
/// The stage under the names its kinds (league, group, cup, empty stage) give their layout: each
/// kind names its table in GameStructure, and where its teams lie and how many it holds.
/// </summary>
internal abstract partial class CompetitionStage
{
    /// <summary>
    /// The layout of this kind of stage; its common fields are the stage addresses.
    /// </summary>
    protected abstract CompetitionStage_Structure GetStructure();

    /// <summary>
    /// The field that holds the pointer to the array of the stage's teams; none by default.
    /// </summary>
    protected virtual Address TeamsMemoryAddressOffset => Address.Undefined;

    /// <summary>
    /// The number of teams the stage holds; none by default.
    /// </summary>
    protected virtual int TeamsMaxCount => 0;
}
