using System.Collections.Generic;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

namespace Norvatec.Framework.GameObjects.Contracts;

/// <summary>
/// The pool's own description and checks: the blocks of slots (the pointer list at the pool's
/// address), the class name the pool gives its slots, and whether the pool is the one expected.
/// </summary>
internal partial class ContractsMemoryManager<T>
{
    /// <summary>
    /// The pool's name (a string pointer) follows its class size.
    /// </summary>
    private const int PoolNameOffset = 0x00000030;

    private static IFmrteLogger Logger => FrameworkLog.GeneralLogger;

    private readonly string expectedName;

    private readonly int expectedClassSize;

    public ContractsMemoryManager(Address memoryAddress, GameContext gameContext, string expectedName, int expectedClassSize)
        : this(memoryAddress, gameContext)
    {
        this.expectedName = expectedName;
        this.expectedClassSize = expectedClassSize;
    }

    public string Name => GameContext.Memory.ReadString(MemoryAddress + PoolNameOffset, true);

    /// <summary>
    /// True when the pool's class size and name are the expected ones; else false and what
    /// differs.
    /// </summary>
    internal (bool, List<string>) IsValid()
    {
        var reasons = new List<string>();
        if (ClassSize != expectedClassSize)
            reasons.Add("size mismatch");

        var name = Name;
        if (name != expectedName)
            reasons.Add("name mismatch - " + name);

        return (reasons.Count == 0, reasons);
    }

    /// <summary>
    /// Whether the contract starts a slot of one of the pool's blocks. Each block holds slots
    /// ClassSize apart and ends at a slot whose first pointer is zero; all blocks together hold
    /// the pool's free and used slots.
    /// </summary>
    public bool BelongsToPool(T contract)
    {
        var size = ClassSize;
        var slotsLeft = NumberOfAvailableItemsOnPool + NumberOfItemsInUse;
        if (contract is null || size <= 0)
            return false;

        foreach (var block in pools)
        {
            for (var slot = block.MemoryAddress; slotsLeft > 0; slot += size, slotsLeft--)
            {
                if (slot == contract.MemoryAddress)
                    return true;

                if (GameContext.Memory.ReadAddress(slot) == Address.Zero)
                    break;
            }
        }

        return false;
    }
}
