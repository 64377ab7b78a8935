/*
 * Wraps a node of a singly linked list in game memory, where the first pointer-sized field holds
 * the address of the next node. Next builds a fresh wrapper on each read, or returns null for an
 * invalid pointer. Setting NextItemAddress writes the link back into memory.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Managers;

internal class LinkedListItem : BaseObject
{
    public LinkedListItem(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    public LinkedListItem Next
    {
        get
        {
            var nextItemAddress = NextItemAddress;

            if (nextItemAddress.IsValidPointer())
            {
                return new LinkedListItem(nextItemAddress, GameContext);
            }

            return null;
        }
    }

    internal Address NextItemAddress
    {
        get => GameContext.IO.ReadPointer(MemoryAddress);

        set => GameContext.IO.WritePointer(value, MemoryAddress);
    }
}
