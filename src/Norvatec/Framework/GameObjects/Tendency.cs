/*
 * Wraps a two-byte tendency record: byte 0 holds the type and byte 1 its value. Both use fixed
 * offsets rather than schema ones.
 */
using System;
using System.Xml.Serialization;

namespace Norvatec.Framework.GameObjects
{
    class Tendency : BaseObject
	{
        public Tendency(IO.Address address, IGameEntity memory) : base(address, memory)
        {
        }

        public TendencyType Type
        {
            // Any byte is cast, whether or not the enum defines it.
            get => (TendencyType)this.Context.Status.ReadUInt8(this.Address + 0);
            set => this.Context.Status.WriteUInt8((byte)value, this.Address + 0);
        }
        
        public byte Value
        {
            get => this.Context.Status.ReadUInt8(this.Address + 1);
            set => this.Context.Status.WriteUInt8(value, this.Address + 1);
        }
    }
}
