using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// A collection of competition records that no game list backs: it always counts none. It
    /// stands where a record kind holds no such list of its own.
    /// </summary>
    internal sealed class CompetitionDataCollectionStore<T> : AutoUpdatingGameObjectReadOnlyCollection<T> where T : BaseObject
    {
        internal CompetitionDataCollectionStore() : base(Address.Zero, 0, null, null)
        {
        }
    }
}
