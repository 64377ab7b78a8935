/*
 * Reads and writes a human-managed team's scouting range and scouting budgets in game memory, and
 * hands out staff views for the first, U23 and U19 teams. Both budgets are stored as 32-bit
 * integers and pass through the context's currency converter on read and on write, so callers work
 * with long values in the converted currency.
 */
using Norvatec.Framework.IO;
namespace Norvatec.Framework.GameObjects;

internal class HumanTeamDetails(Address memoryAddress, GameContext gameContext) : BaseObject(memoryAddress, gameContext)
{
    internal FirstTeamAdditionalStaff FirstTeamAdditionalStaff => new(MemoryAddress, GameContext);

    /// <summary>
    /// The U23 and U19 views are placed one and two bytes after this object's address, and a new
    /// view is built on each access.
    /// </summary>
    internal TeamAdditionalStaff U23TeamAdditionalStaff => new(MemoryAddress + 1U, GameContext);

    internal TeamAdditionalStaff U19TeamAdditionalStaff => new(MemoryAddress + 2U, GameContext);

    public ScoutingRange ScoutingRange
    {
        get => (ScoutingRange)GameContext.Memory.ReadByte(MemoryAddress + GameOffsets.HumanTeamDetails.ScoutingRange);
        set => GameContext.Memory.WriteByte((byte)value, MemoryAddress + GameOffsets.HumanTeamDetails.ScoutingRange);
    }

    public long ScoutingBudgetSeason
    {
        get => GameContext.Currency.Convert(GameContext.Memory.ReadInt32(MemoryAddress + GameOffsets.HumanTeamDetails.ScoutingBudgetSeason), false);
        set => GameContext.Memory.WriteInt32(GameContext.Currency.Convert(value, false), MemoryAddress + GameOffsets.HumanTeamDetails.ScoutingBudgetSeason);
    }

    public long ScoutingBudgetRemaining
    {
        get => GameContext.Currency.Convert(GameContext.Memory.ReadInt32(MemoryAddress + GameOffsets.HumanTeamDetails.ScoutingBudgetRemaining), false);
        set => GameContext.Memory.WriteInt32(GameContext.Currency.Convert(value, false), MemoryAddress + GameOffsets.HumanTeamDetails.ScoutingBudgetRemaining);
    }
}
