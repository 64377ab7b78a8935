using System;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Colour record addressed by fixed offsets rather than the schema: foreground at 0, background
    /// at 4, trim at 8 and type at 0x14.
    /// </summary>
    internal class Kit : BaseObject
    {
        public Kit(Norvatec.Framework.IO.Address address, IGameEntity gameReaders)
            : base(address, gameReaders)
        {
        }

        public Color2 Background
        {
            get
            {
                // These offsets are hard-coded here, so a layout change must be edited in this
                // class rather than in the schema.
                Norvatec.Framework.IO.Address address = Address + 0x0004;
                return Context.Status.ReadColor(address);
            }
            set
            {
                Norvatec.Framework.IO.Address address = Address + 0x0004;
                Context.Status.WriteColor(value, address);
            }
        }

        public Color2 Foreground
        {
            get
            {
                Norvatec.Framework.IO.Address address = Address + 0x0000;
                return Context.Status.ReadColor(address);
            }
            set
            {
                Norvatec.Framework.IO.Address address = Address + 0x0000;
                Context.Status.WriteColor(value, address);
            }
        }

        public Color2 Trim
        {
            get
            {
                Norvatec.Framework.IO.Address address = Address + 0x0008;
                return Context.Status.ReadColor(address);
            }
            set
            {
                Norvatec.Framework.IO.Address address = Address + 0x0008;
                Context.Status.WriteColor(value, address);
            }
        }

        public Byte Type
        {
            get { return Context.Status.ReadByte(Address + 0x0014); }
            set { Context.Status.WriteByte(value, Address + 0x0014); }
        }
    }
}
