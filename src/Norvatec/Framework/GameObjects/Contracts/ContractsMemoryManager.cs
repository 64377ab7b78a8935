/*
 * Treats a block of game memory as a pool of contract slots kept as a free list. The header at
 * MemoryAddress holds the free-list head at +0x18, the available count at +0x20, the in-use count
 * at +0x24 and the slot size at +0x28. ReleaseContract pushes a contract's slot back onto the head
 * of the list. AllocateNewContract pops the head, copies ClassSize bytes from a template contract
 * into that slot and wraps the slot as T. Both methods log failures and return false or default
 * instead of throwing.
 */
using System;
using Norvatec.Framework.IO;
using Microsoft.Extensions.Logging;

namespace Norvatec.Framework.GameObjects.Contracts;

internal partial class ContractsMemoryManager<T> : BaseObject where T : BasicContract
{
    public ContractsMemoryManager(Address memoryAddress, IGameContext gameContext) : base(memoryAddress, gameContext) { }

    private NativeArray<BaseObject> pools => new(MemoryAddress, 0, GameContext, null);

    public Address FirstEmptyAddressFromPool
    {
        get => GameContext.Memory.ReadAddress(MemoryAddress + 0x00000018);
        set => GameContext.Memory.WriteAddress(value, MemoryAddress + 0x00000018);
    }

    /// <summary>
    /// The number of items available on the pool.
    /// </summary>
    public int NumberOfAvailableItemsOnPool
    {
        get => GameContext.Memory.ReadInt(MemoryAddress + 0x00000020);
        set => GameContext.Memory.WriteInt(value, MemoryAddress + 0x00000020);
    }

    public int NumberOfItemsInUse
    {
        get => GameContext.Memory.ReadInt(MemoryAddress + 0x00000024);
        set => GameContext.Memory.WriteInt(value, MemoryAddress + 0x00000024);
    }

    /// <summary>
    /// The class size being used on the pool.
    /// </summary>
    public int ClassSize => GameContext.Memory.ReadInt(MemoryAddress + 0x00000028);
    
    public bool ReleaseContract(T contractToRelease)
    {
        try
        {
            // Rejects the contract before any memory is written, so the list and counts stay
            // unchanged.
            if (!BelongsToPool(contractToRelease))
            {
                Logger.Error("Cannot release contract, does not belong to pool");
                return false;
            }

            var firstItem = GetFirstItem();
                
            var newItem = new LinkedListItem(contractToRelease.MemoryAddress, contractToRelease.GameContext);
            // Overwrites the first word of the released contract with the link to the old head, or
            // Address.Zero when the list is empty.
            newItem.NextItemAddress = firstItem != null ? firstItem.MemoryAddress : Address.Zero;
            // The head moves only after the link is written, so the list is never cut off from the
            // remaining free slots.
            FirstEmptyAddressFromPool = newItem.MemoryAddress;
                
            var itemsInUse = NumberOfItemsInUse;
            var availableItemsInPool = NumberOfAvailableItemsOnPool;
                
            // For example, 3 available and 10 in use become 4 and 9.
            NumberOfAvailableItemsOnPool = availableItemsInPool + 1;
            NumberOfItemsInUse = itemsInUse - 1;

            return true;
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, ex.Message);
        }

        return false;
    }
    
    public T? AllocateNewContract(T contractToClone)
    {
        T? newContract = default;

        try
        {
            lock (this)
            {
                // A zero or negative count refuses allocation even if the head pointer still looks
                // valid.
                if (NumberOfAvailableItemsOnPool <= 0)
                {
                    Logger.Error("Cannot allocate new contract, there is no contract available");
                    return default;
                }

                var firstItem = GetFirstItem();
                    
                if (firstItem == null)
                {
                    Logger.Error("Cannot allocate new contract, reference is null");
                    return default;
                }

                var address = firstItem.MemoryAddress;
                var next = firstItem.Next;

                // With a successor, the head advances and the available count drops by one.
                // Without one, the list is now empty, so the head is zeroed and the available
                // count is set to 0 rather than decremented.
                if (next != null)
                {
                    FirstEmptyAddressFromPool = next.MemoryAddress;
                    var availableItemsOnPool = NumberOfAvailableItemsOnPool;

                    NumberOfAvailableItemsOnPool = availableItemsOnPool - 1;
                    var itemsInUse = NumberOfItemsInUse;
                    NumberOfItemsInUse = itemsInUse + 1;
                }
                else
                {
                    FirstEmptyAddressFromPool = Address.Zero;
                    NumberOfAvailableItemsOnPool = 0;
                    var itemsInUse = NumberOfItemsInUse;
                    NumberOfItemsInUse = itemsInUse + 1;
                }
                
                // The copy overwrites the slot's link word as well, so the slot no longer reads as
                // a free-list node.
                var buffer = GameContext.Memory.ReadBytes(contractToClone.MemoryAddress, (uint)ClassSize);
                    
                GameContext.Memory.WriteBytes(buffer, address);

                // T must have a constructor taking an Address and an IGameContext. Otherwise
                // Activator throws and the catch below returns default.
                newContract = (T)Activator.CreateInstance(typeof(T), address, GameContext)!;
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, ex.Message);
            return default;
        }

        return newContract;
    }

    /// <summary>
    /// Returns null when the stored head is not a valid pointer, so callers treat that the same as
    /// an empty list.
    /// </summary>
    private LinkedListItem? GetFirstItem()
    {
        var firstEmptyAddressFromPool = FirstEmptyAddressFromPool;

        if (!firstEmptyAddressFromPool.IsValidPointer())
            return null;
            
        return new LinkedListItem(firstEmptyAddressFromPool, GameContext);
    }
}
