/*
 * Reads and writes six one-byte supporter traits stored back to back at offsets 0 to 5 from the
 * object's address. There is no scaling and no range check.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    class SupportersProfile : BaseObject
    {
        public SupportersProfile(Address a, IGameEntity b)
            : base(a, b)
        {
        }

        /// <summary>
        /// The offsets are written as literals rather than taken from a layout table, so the order
        /// of properties here must match the stored byte order exactly.
        /// </summary>
        public byte Loyalty
        {
            get => Context.Status.ReadByte(Address + 0);
            set => Context.Status.Write(value, Address + 0);
        }

        public byte Passion
        {
            get => Context.Status.ReadByte(Address + 1);
            set => Context.Status.Write(value, Address + 1);
        }

        public byte Patience
        {
            get => Context.Status.ReadByte(Address + 2);
            set => Context.Status.Write(value, Address + 2);
        }

        public byte Affluence
        {
            get => Context.Status.ReadByte(Address + 3);
            set => Context.Status.Write(value, Address + 3);
        }

        public byte Temperament
        {
            get => Context.Status.ReadByte(Address + 4);
            set => Context.Status.Write(value, Address + 4);
        }

        /// <summary>
        /// Expectations is the last byte of the block, at offset 5. Any value from 0 to 255 is
        /// stored as given.
        /// </summary>
        public byte Expectations
        {
            get => Context.Status.ReadByte(Address + 5);
            set => Context.Status.Write(value, Address + 5);
        }
    }
}
