using System;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

/// <summary>
/// The game objects of a pointer list whose header lies at the given offset from the given
/// address. The item maker turns each pointer into its object (by default the object's
/// (address, context) constructor); a pointer it makes nothing of is left out.
/// </summary>
internal class GameObjectCollection<T> : ObjectMemoryList<T> where T : BaseObject
{
    private readonly Func<Address, T> itemMaker;

    internal GameObjectCollection(Address address, int offset, IGameEntity context, Func<Address, T> itemMaker)
        : base(address + offset, 0, context)
    {
        this.itemMaker = itemMaker;
    }

    protected override T CreateItem(Address pointer) => itemMaker != null ? itemMaker(pointer) : base.CreateItem(pointer);
}

/// <summary>
/// A game-object list that is read again from game memory each time it is counted, so it
/// follows the game's changes.
/// </summary>
internal class AutoUpdatingGameObjectReadOnlyCollection<T> : GameObjectCollection<T> where T : BaseObject
{
    internal AutoUpdatingGameObjectReadOnlyCollection(Address address, int offset, IGameEntity context, Func<Address, T> itemMaker)
        : base(address, offset, context, itemMaker)
    {
    }

    public override int Count
    {
        get
        {
            Reload();
            return Items.Count;
        }
    }
}

/// <summary>
/// Records stored one after another (elementSize bytes each) in the array that the header at the
/// given address leads to.
/// </summary>
internal class CollectionPointer<T> : ValueList<T> where T : BaseObject
{
    internal CollectionPointer(Address address, int elementSize, IGameEntity context) : base(address, elementSize, context)
    {
    }
}
