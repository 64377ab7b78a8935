/*
 * Views a block of game memory as a free-list node whose first word holds the next node's address.
 * Next wraps that address, or returns null when the pointer is invalid.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Contracts;

internal class LinkedListItem : BaseObject
{
    public LinkedListItem(Address memoryAddress, IGameContext gameContext) : base(memoryAddress, gameContext) { }

    public LinkedListItem? Next
    {
        get
        {
            var next = NextItemAddress;

            return next.IsValidPointer() ? new LinkedListItem(next, GameContext) : null;
        }
    }

    internal Address NextItemAddress
    {
        get => GameContext.Memory.ReadAddress(MemoryAddress);
        set => GameContext.Memory.WriteAddress(value, MemoryAddress);
    }

}
