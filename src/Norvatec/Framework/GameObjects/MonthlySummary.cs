/*
 * Pairs a caller-supplied month date with the club's balance and profit for that month in game
 * memory. Both amounts are stored as 32-bit integers and go through the currency converter on read
 * and on write. ToString formats them into a short summary.
 */
using Norvatec.Framework.IO;
using System.Runtime.CompilerServices;

namespace Norvatec.Framework.GameObjects;

internal class MonthlySummary(Address memoryAddress, GameContext gameContext, DateTime referenceDate) : BaseObject(memoryAddress, gameContext)
{
    public DateTime ReferenceDate { get; set; } = referenceDate;

    public long Balance
    {
        get => GameContext.Currency.Convert(GameContext.Memory.ReadInt32(MemoryAddress + GameOffsets.MonthlySummary.Balance), false);
        set => GameContext.Memory.WriteInt32(GameContext.Currency.Convert(value, false), MemoryAddress + GameOffsets.MonthlySummary.Balance);
    }

    public long Profit
    {
        get => GameContext.Currency.Convert(GameContext.Memory.ReadInt32(MemoryAddress + GameOffsets.MonthlySummary.Profit), false);
        set => GameContext.Memory.WriteInt32(GameContext.Currency.Convert(value, false), MemoryAddress + GameOffsets.MonthlySummary.Profit);
    }

    public override string ToString()
    {
        // The handler is sized for 11 literal characters and 2 values; output looks like "1500 -
        // Profit: 200", with no label before the balance.
        DefaultInterpolatedStringHandler defaultInterpolatedStringHandler = new(11, 2);
        defaultInterpolatedStringHandler.AppendFormatted(Balance);
        defaultInterpolatedStringHandler.AppendLiteral(" - Profit: ");
        defaultInterpolatedStringHandler.AppendFormatted(Profit);
        return defaultInterpolatedStringHandler.ToStringAndClear();
    }
}
