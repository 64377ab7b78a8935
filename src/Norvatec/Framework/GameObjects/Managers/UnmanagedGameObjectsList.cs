using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Managers;

/// <summary>
/// A pointer array of the game's own objects whose header (start, end of the used slots, end of
/// capacity) lies at the given address; at most maxItems of its pointers are read (all of them
/// when it is 0). The item maker turns each pointer into its object (by default the object's
/// (address, context) constructor); a pointer it makes nothing of is left out. Made without
/// arguments, the list is empty.
/// </summary>
internal class UnmanagedGameObjectsList<T> : MemoryList<T> where T : BaseObject
{
    internal UnmanagedGameObjectsList()
        : base((Address)0, 0, null, null)
    {
    }

    internal UnmanagedGameObjectsList(GameContext gameContext, Address address, int maxItems, Func<Address, T> itemMaker = null)
        : base(address, 0, maxItems, gameContext,
            (pointer, index, count) => itemMaker != null ? itemMaker(pointer) : GameObjectActivator.Create<T>(pointer, gameContext))
    {
    }
}
