using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects;

/// <summary>
/// The blocks of a memory manager's pool: a pointer array whose header lies at the given offset
/// from the given address, one object at the start of each block (made by the item maker, by
/// default the object's (address, context) constructor).
/// </summary>
internal class AvailablePoolItem<T> : GameObjectCollection<T> where T : BaseObject
{
    internal AvailablePoolItem(Address address, int offset, GameContext gameContext, Func<Address, T> itemMaker)
        : base(address, offset, gameContext, itemMaker)
    {
    }
}
