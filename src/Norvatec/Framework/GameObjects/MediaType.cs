using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class MediaType : BaseObject
    {
        public MediaType(Address addr, IGameEntity refs) : base(addr, refs)
        {
        }

        public MediaTypes Type
        {
            // The type is the byte at the record's own address, not at a field offset. Unnamed
            // values print as numbers.
            get { return (MediaTypes)Context.Status.ReadByte(Address); }
            set { Context.Status.WriteByte((byte)value, Address); }
        }

        public override string ToString()
        {
            return Type.ToString();
        }
    }
}
