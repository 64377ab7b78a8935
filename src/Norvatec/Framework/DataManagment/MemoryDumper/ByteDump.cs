/*
 * Holds one byte from a memory dump together with the integer offset it was read from, and gives a
 * text form of the pair.
 */
using Newtonsoft.Json;

namespace Norvatec.Framework.DataManagment.MemoryDumper
{
    public class ByteDump
    {
        private byte value;

        private int offset;

        public byte Value
        {
            get => this.value;
            set => this.value = value;
        }

        public int Offset
        {
            get => this.offset;
            set => this.offset = value;
        }

        public override string ToString()
        {
            // For offset 16 and value 255 this gives "Offset: 16 <-> Value: 255", with both
            // numbers in decimal.
            return string.Format("Offset: {0} <-> Value: {1}", (object) this.Offset, (object) this.Value);
        }
    }
}
