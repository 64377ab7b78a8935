/*
 * Reads and writes the first team's additional scout and recruitment-analyst counts as signed
 * bytes at fixed offsets from the object's memory address, on top of the data the base staff class
 * handles.
 */
using Norvatec.Framework.IO;
namespace Norvatec.Framework.GameObjects;

internal class FirstTeamAdditionalStaff(Address memoryAddress, GameContext gameContext) : TeamAdditionalStaff(memoryAddress,
    gameContext)
{
    /// <summary>
    /// Each access goes straight to game memory with no caching, so a set is seen by the next get;
    /// the sbyte type limits values to -128 through 127.
    /// </summary>
    internal sbyte AdditionalNumberOfScouts
    {
        get => GameContext.Memory.ReadSByte(MemoryAddress + GameOffsets.FirstTeamManagementTeamDetails.AdditionalNumberOfScouts);
        set => GameContext.Memory.WriteSByte(value, MemoryAddress + GameOffsets.FirstTeamManagementTeamDetails.AdditionalNumberOfScouts);
    }

    internal sbyte AdditionalNumberOfRecruitmentAnalysts
    {
        get => GameContext.Memory.ReadSByte(MemoryAddress + GameOffsets.FirstTeamManagementTeamDetails.AdditionalNumberOfRecruitmentAnalysts);
        set => GameContext.Memory.WriteSByte(value, MemoryAddress + GameOffsets.FirstTeamManagementTeamDetails.AdditionalNumberOfRecruitmentAnalysts);
    }
}
