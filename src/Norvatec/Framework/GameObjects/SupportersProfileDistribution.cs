/*
 * Exposes six one-byte supporter profile values stored back to back at offsets 0 to 5 from
 * MemoryAddress in game memory. Every get reads the byte fresh and every set writes it
 * immediately, with no caching or checking in between.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class SupportersProfileDistribution : BaseObject
    {
        public SupportersProfileDistribution(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
        {
        }

        /// <summary>
        /// The values are unsigned bytes, so each one ranges from 0 to 255; nothing here makes the
        /// six add up to any total.
        /// </summary>
        public byte Hardcore
        {
            get => GameContext.Memory.ReadByte(MemoryAddress + 0x0); 
            set => GameContext.Memory.WriteByte(value, MemoryAddress + 0x0);
        }
        public byte Core
        {
            get => GameContext.Memory.ReadByte(MemoryAddress + 0x1);
            set => GameContext.Memory.WriteByte(value, MemoryAddress + 0x1);
        }
        public byte Family
        {
            get => GameContext.Memory.ReadByte(MemoryAddress + 0x2);
            set => GameContext.Memory.WriteByte(value, MemoryAddress + 0x2);
        }
        public byte FairWeather
        {
            get => GameContext.Memory.ReadByte(MemoryAddress + 0x3);
            set => GameContext.Memory.WriteByte(value, MemoryAddress + 0x3);
        }
        public byte Corporate
        {
            get => GameContext.Memory.ReadByte(MemoryAddress + 0x4);
            set => GameContext.Memory.WriteByte(value, MemoryAddress + 0x4);
        }
        /// <summary>
        /// Casual is the last byte, at offset 5, so the record spans six bytes.
        /// </summary>
        public byte Casual
        {
            get => GameContext.Memory.ReadByte(MemoryAddress + 0x5);
            set => GameContext.Memory.WriteByte(value, MemoryAddress + 0x5);
        }
    }
}
