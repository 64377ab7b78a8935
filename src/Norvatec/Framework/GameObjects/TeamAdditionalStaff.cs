/*
 * Reads and writes four signed-byte counts of extra staff for a team, each at its own offset from
 * Offsets.TeamAdditionalStaff relative to MemoryAddress. Each access goes straight to game memory,
 * so a value read back reflects whatever was last stored there.
 */
using Norvatec.Framework.IO;
using System;

namespace Norvatec.Framework.GameObjects
{
    internal class TeamAdditionalStaff : BaseObject
    {
        public TeamAdditionalStaff(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
        {
        }

        /// <summary>
        /// Stored as sbyte, so the value ranges from -128 to 127; the setter writes the given value
        /// as is, with no range check.
        /// </summary>
        internal sbyte AdditionalNumberOfCoachingStaff 
        { 
            get => GameContext.Memory.ReadSByte(MemoryAddress + Offsets.TeamAdditionalStaff.AdditionalNumberOfCoachingStaff);
            set => GameContext.Memory.WriteSByte(value, MemoryAddress + Offsets.TeamAdditionalStaff.AdditionalNumberOfCoachingStaff);
        }
        internal sbyte AdditionalNumberOfPhysios
        {
            get => GameContext.Memory.ReadSByte(MemoryAddress + Offsets.TeamAdditionalStaff.AdditionalNumberOfPhysios);
            set => GameContext.Memory.WriteSByte(value, MemoryAddress + Offsets.TeamAdditionalStaff.AdditionalNumberOfPhysios);
        }
        internal sbyte AdditionalNumberOfSportScientists
        {
            get => GameContext.Memory.ReadSByte(MemoryAddress + Offsets.TeamAdditionalStaff.AdditionalNumberOfSportScientists);
            set => GameContext.Memory.WriteSByte(value, MemoryAddress + Offsets.TeamAdditionalStaff.AdditionalNumberOfSportScientists);
        }
        /// <summary>
        /// Follows the same pattern as the other counts: adding a count needs an offset entry plus
        /// a matching ReadSByte and WriteSByte pair.
        /// </summary>
        internal sbyte AdditionalNumberOfPerformanceAnalysts
        {
            get => GameContext.Memory.ReadSByte(MemoryAddress + Offsets.TeamAdditionalStaff.AdditionalNumberOfPerformanceAnalysts);
            set => GameContext.Memory.WriteSByte(value, MemoryAddress + Offsets.TeamAdditionalStaff.AdditionalNumberOfPerformanceAnalysts);
        }
    }
}
