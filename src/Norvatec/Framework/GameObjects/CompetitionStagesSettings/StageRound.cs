/*
 * Exposes one round of a competition stage as properties over process memory reached through
 * GameContext, each field at the round's address plus a fixed offset from StageRoundOffsets. Every
 * getter reads memory afresh and every setter writes straight into it, so values are never cached
 * and reflect memory at the moment of access. Money fields pass through the GameContext DataMapper
 * in both directions, and ToDebugString gathers all fields into one line.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.CompetitionStagesSettings;

internal class StageRound : BaseObject
{
    public StageRound(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    /// <summary>
    /// The field holds a pointer, so the name is a new wrapper around the address it points to.
    /// </summary>
    public StageName RoundName =>
        new StageName(GameContext.ProcessMemory.ReadPtr(MemoryAddress + StageRoundOffsets.RoundName), GameContext);

    public byte RoundIndex => GameContext.ProcessMemory.ReadByte(MemoryAddress + StageRoundOffsets.RoundIndex);
    public byte NumberOfTeams => GameContext.ProcessMemory.ReadByte(MemoryAddress + StageRoundOffsets.NumberOfTeams);

    public DateTime DrawDate
    {
        get => GameContext.ProcessMemory.ReadDate(MemoryAddress + StageRoundOffsets.DrawDate);
        set => GameContext.ProcessMemory.WriteDate(value, MemoryAddress + StageRoundOffsets.DrawDate);
    }

    public DateTime StartDate
    {
        get => GameContext.ProcessMemory.ReadDate(MemoryAddress + StageRoundOffsets.StartDate);
        set => GameContext.ProcessMemory.WriteDate(value, MemoryAddress + StageRoundOffsets.StartDate);
    }

    public Int64 WinnerPrizeMoney
    {
        get => GameContext.DataMapper.ReadMoney(GameContext.ProcessMemory.ReadLong64(MemoryAddress + StageRoundOffsets.WinnerPrizeMoney));
        // WriteMoney is applied before storing so that it mirrors ReadMoney in the getter.
        set => GameContext.ProcessMemory.WriteLong64(GameContext.DataMapper.WriteMoney(value), MemoryAddress + StageRoundOffsets.WinnerPrizeMoney);
    }

    public Int64 LoserPrizeMoney
    {
        get => GameContext.DataMapper.ReadMoney(GameContext.ProcessMemory.ReadLong64(MemoryAddress + StageRoundOffsets.LoserPrizeMoney));
        set => GameContext.ProcessMemory.WriteLong64(GameContext.DataMapper.WriteMoney(value), MemoryAddress + StageRoundOffsets.LoserPrizeMoney);
    }

    public Int64 AppearanceMoney
    {
        get => GameContext.DataMapper.ReadMoney(GameContext.ProcessMemory.ReadLong64(MemoryAddress + StageRoundOffsets.AppearanceMoney));
        set => GameContext.ProcessMemory.WriteLong64(GameContext.DataMapper.WriteMoney(value), MemoryAddress + StageRoundOffsets.AppearanceMoney);
    }

    public override string ToString() => ToDebugString();

    internal override string ToDebugString()
    {
        // Builds the text by reading every field, so each call makes several memory reads.
        return $"RoundIndex: {RoundIndex} - Name: {RoundName?.Name} - DrawDate: {DrawDate}" +
        $" - Number of Teams: {NumberOfTeams} - StartDate: {StartDate} - Winner PrizeMoney: {WinnerPrizeMoney}" +
        $" - Loser PrizeMoney: { LoserPrizeMoney} - AppearanceMoney: {AppearanceMoney}";
    }
}
