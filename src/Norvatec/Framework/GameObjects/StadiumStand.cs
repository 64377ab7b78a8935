/*
 * StadiumStand wraps one of the eight stand records inside a StadiumDetails block, with capacity,
 * decay and a RoofType byte at Schema.lrp offsets. RoofType is a bit field: HasRoof, HasTunnel and
 * HasSeats each test or change one bit and write the whole byte back. The UnknownFlag properties
 * expose the other five bits read-only. The Unknown byte properties use fixed offsets 4 to 7
 * rather than the schema.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class StadiumStand : BaseObject
    {
        /// <summary>
        /// These are single-bit values, not shift counts: 2, 8 and 16 are the bits for seats,
        /// tunnel and roof, and the tunnel property uses the one named Canopy.
        /// </summary>
        private const byte RoofTypeOffsetBits = 2;
        private const byte RoofTypeOffsetCanopy = 8;
        private const byte RoofTypeOffsetRoof = 16;

        /// <summary>
        /// Position 0 to 7 as given by StadiumDetails.MakeStand; the address passed in already
        /// includes it, so it plays no part in where fields are read.
        /// </summary>
        public readonly int StandIndex;

        public StadiumStand(Address address, IGameEntity dataFile, int index) : base(address, dataFile)
        {
            StandIndex = index;
        }

        /// <summary>
        /// The capacity of this stand
        /// </summary>
        public int Capacity
        {
            get => Context.Status.dzl(Address + Schema.lrp.djn);
            set => Context.Status.ear(value, Address + Schema.lrp.djn);
        }

        public byte Decay
        {
            get => Context.Status.dzh(Address + Schema.lrp.djp);
            set => Context.Status.eai(value, Address + Schema.lrp.djp);
        }

        /// <summary>
        /// Whether the stand is open, has a roof, has seating, or has a tunnel
        /// </summary>
        public byte RoofType
        {
            get => Context.Status.dzh(Address + Schema.lrp.djo);
            set => Context.Status.eai(value, Address + Schema.lrp.djo);
        }

        public bool HasRoof
        {
            get => ByteFlagExtensions.HasByteFlag(RoofType, RoofTypeOffsetRoof);
            // Reads RoofType, sets or clears bit 16 and writes the byte, so the other seven bits
            // are kept; e.g. RoofType 2 with HasRoof set to true becomes 18.
            set => RoofType = value ? ByteFlagExtensions.AddByteFlag(RoofType, RoofTypeOffsetRoof) : ByteFlagExtensions.RemoveByteFlag(RoofType, RoofTypeOffsetRoof);
        }

        public bool HasTunnel
        {
            get => ByteFlagExtensions.HasByteFlag(RoofType, RoofTypeOffsetCanopy);
            set => RoofType = value ? ByteFlagExtensions.AddByteFlag(RoofType, RoofTypeOffsetCanopy) : ByteFlagExtensions.RemoveByteFlag(RoofType, RoofTypeOffsetCanopy);
        }

        public bool HasSeats
        {
            get => ByteFlagExtensions.HasByteFlag(RoofType, RoofTypeOffsetBits);
            set => RoofType = value ? ByteFlagExtensions.AddByteFlag(RoofType, RoofTypeOffsetBits) : ByteFlagExtensions.RemoveByteFlag(RoofType, RoofTypeOffsetBits);
        }

        /// <summary>
        /// Together with the three named bits (2, 8, 16), these five cover all eight bits of
        /// RoofType.
        /// </summary>
        public bool UnknownFlag1 => ByteFlagExtensions.HasByteFlag(RoofType, 1);

        public bool UnknownFlag2 => ByteFlagExtensions.HasByteFlag(RoofType, 4);

        public bool UnknownFlag3 => ByteFlagExtensions.HasByteFlag(RoofType, 32);

        public bool UnknownFlag4 => ByteFlagExtensions.HasByteFlag(RoofType, 64);

        public bool UnknownFlag5 => ByteFlagExtensions.HasByteFlag(RoofType, 128);

        internal byte Unknown1
        {
            // Fixed offsets 4 to 7 from the stand's Address, written as literals rather than taken
            // from Schema.lrp.
            get { return Context.Status.dzh(Address + 4); }
            set { Context.Status.eai(value, Address + 4); }
        }

        internal byte Unknown2
        {
            get { return Context.Status.dzh(Address + 5); }
            set { Context.Status.eai(value, Address + 5); }
        }

        internal byte Unknown3
        {
            get { return Context.Status.dzh(Address + 6); }
            set { Context.Status.eai(value, Address + 6); }
        }

        internal byte Unknown4
        {
            get { return Context.Status.dzh(Address + 7); }
            set { Context.Status.eai(value, Address + 7); }
        }

        public override string ToString()
        {
            return $"Capacity: {Capacity} | RoofType: {RoofType} | Decay: {Decay} | HasRoof {HasRoof} | HasSeats {HasSeats} | HasTunnel {HasTunnel}";
        }
    }
}
