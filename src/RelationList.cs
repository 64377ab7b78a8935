using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal class RelationList : ClonedObjectCollection<Relation>
{
    internal RelationList(Address address, int size, IGameEntity entity) : base(address, size, entity)
    {
        // Loads on creation so entries are readable immediately.
        EnsureLoaded();
    }

    /// <summary>
    /// Each record becomes the relation class of the kind it stores.
    /// </summary>
    protected override Relation CreateItem(Address address)
    {
        return Relation.ReadRelation(address, MemoryAccess);
    }
}
