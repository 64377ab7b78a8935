/*
 * Maps seventeen team tactical settings to consecutive bytes at offsets 0 through 16 from the
 * object's address, reading and writing each byte unchanged through Context.Status. The first
 * thirteen are style settings such as attacking, depth and tempo. The last four, at offsets 13 to
 * 16, are formation choices. No layout table is used, so the literal offsets here fix the block's
 * byte order.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Address must point at the first byte of the 17-byte block. A wrong base shifts every setting
    /// by the same amount.
    /// </summary>
    class TacticalAttributes : BaseObject
    {
        public TacticalAttributes(Address a, IGameEntity b)
            : base(a, b)
        {
        }

        /// <summary>
        /// Each value is a raw byte from 0 to 255 with no scaling, unlike the sbyte attributes that
        /// pass through AttributeScaling.
        /// </summary>
        public byte Attacking
        {
            get => Context.Status.ReadByte(Address + 0);
            set => Context.Status.Write(value, Address + 0);
        }

        public byte Depth
        {
            get => Context.Status.ReadByte(Address + 1);
            set => Context.Status.Write(value, Address + 1);
        }

        public byte Directness
        {
            get => Context.Status.ReadByte(Address + 2);
            set => Context.Status.Write(value, Address + 2);
        }

        public byte Flamboyancy
        {
            get => Context.Status.ReadByte(Address + 3);
            set => Context.Status.Write(value, Address + 3);
        }

        public byte Flexibility
        {
            get => Context.Status.ReadByte(Address + 4);
            set => Context.Status.Write(value, Address + 4);
        }

        public byte FreeRoles
        {
            get => Context.Status.ReadByte(Address + 5);
            set => Context.Status.Write(value, Address + 5);
        }

        public byte Marking
        {
            get => Context.Status.ReadByte(Address + 6);
            set => Context.Status.Write(value, Address + 6);
        }

        public byte Offside
        {
            get => Context.Status.ReadByte(Address + 7);
            set => Context.Status.Write(value, Address + 7);
        }

        public byte Passing
        {
            get => Context.Status.ReadByte(Address + 8);
            set => Context.Status.Write(value, Address + 8);
        }

        public byte SittingBack
        {
            get => Context.Status.ReadByte(Address + 9);
            set => Context.Status.Write(value, Address + 9);
        }

        public byte Tempo
        {
            get => Context.Status.ReadByte(Address + 10);
            set => Context.Status.Write(value, Address + 10);
        }

        public byte UseOfPlaymaker
        {
            get => Context.Status.ReadByte(Address + 11);
            set => Context.Status.Write(value, Address + 11);
        }

        public byte Width
        {
            get => Context.Status.ReadByte(Address + 12);
            set => Context.Status.Write(value, Address + 12);
        }

        /// <summary>
        /// The formation properties hold a byte code, not a formation object. This class does not
        /// define what each code means.
        /// </summary>
        public byte PreferredFormation
        {
            get => Context.Status.ReadByte(Address + 13);
            set => Context.Status.Write(value, Address + 13);
        }

        public byte SecondPreferredFormation
        {
            get => Context.Status.ReadByte(Address + 14);
            set => Context.Status.Write(value, Address + 14);
        }

        public byte DefensiveFormation
        {
            get => Context.Status.ReadByte(Address + 15);
            set => Context.Status.Write(value, Address + 15);
        }
        
        /// <summary>
        /// Offset 16 is the highest one used, so the block spans offsets 0 to 16, 17 bytes in all.
        /// </summary>
        public byte AttackingFormation
        {
            get => Context.Status.ReadByte(Address + 16);
            set => Context.Status.Write(value, Address + 16);
        }
    }
}
