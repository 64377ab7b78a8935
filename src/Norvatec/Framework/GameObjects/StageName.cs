/*
 * Reads a stage-name record from game memory at MemoryAddress, with each property fetching its
 * field at an offset from Offsets.StageName on every access.
 */
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.IO;
using System;

namespace Norvatec.Framework.GameObjects
{
    internal class StageName : BaseObject
    {
        public StageName(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
        {
        }

        public int ItemDatabaseId => GameContext.Memory.ReadInt(MemoryAddress + Offsets.StageName.ItemDatabaseId);
        public override int Id => GameContext.Memory.ReadInt(MemoryAddress + Offsets.StageName.Id);
        public int Id2 => GameContext.Memory.ReadInt(MemoryAddress + Offsets.StageName.Id2);
        public string Name => GameContext.Memory.ReadString(MemoryAddress + Offsets.StageName.Name, true);

        internal override string ToDebugString()
        {
            // Each call reads Id and Name again; an Id of 5 gives "5 - " followed by the name.
            return $"{Id} - {Name}";
        }
    }
}
