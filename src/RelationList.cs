using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal class RelationList : ClonedObjectCollection<Relation>
{
    internal RelationList(Address address, int size, IGameEntity entity) : base(address, size, entity)
    {
        // Loads on creation so entries are readable immediately.
        EnsureLoaded();
    }
}
