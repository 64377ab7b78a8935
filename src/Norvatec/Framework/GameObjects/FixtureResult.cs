/*
 * Adds home and away goal counts to a fixture, each a signed byte at a fixed offset (0x64 and
 * 0x69) that is read and written directly in memory.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects;

internal class FixtureResult : Fixture
{
    public FixtureResult(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }
    
    public sbyte HomeTeamGoals
    {
        get => GameContext.ProcessHandler.GetSByte(this.MemoryAddress + 0x64);
        set => GameContext.ProcessHandler.WriteSByte(value, this.MemoryAddress + 0x64);
    }
    
    public sbyte AwayTeamGoals
    {
        get => GameContext.ProcessHandler.GetSByte(this.MemoryAddress + 0x69);
        set => GameContext.ProcessHandler.WriteSByte(value, this.MemoryAddress + 0x69);
    }
}
