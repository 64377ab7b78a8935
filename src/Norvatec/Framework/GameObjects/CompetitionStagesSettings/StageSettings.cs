/*
 * Follows two pointers from a stage settings block in process memory, one to its name and one to
 * its competition, and wraps each in a new object on every access.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.CompetitionStagesSettings;

internal class StageSettings : BaseObject
{
    public StageSettings(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }
    public StageName? StageName
    {
        get
        {
            var address = GameContext.ProcessMemory.ReadPtr(MemoryAddress + CompetitionStagesSettingsOffsets.SettingsItemName);
            // A pointer failing IsValidPointer yields null instead of a wrapper around a bad
            // address.
            return address.IsValidPointer() ? new StageName(address, GameContext) : default;
        }
    }
    public League? Competition
    {
        get
        {
            var address = GameContext.ProcessMemory.ReadPtr(MemoryAddress + CompetitionStagesSettingsOffsets.Competiiton);
            return address.IsValidPointer() ? new League(address, GameContext) : default;
        }
    }
}
