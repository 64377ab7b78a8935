/*
 * Read-only wrapper over an agreement record at Address that gives its ID fields and name from
 * offsets in Schema.lqi. ID2 and RowID are left out of JSON output, and ToString shows the name.
 */
using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects
{
    class Agreement : BaseObject
    {
        public Agreement(IO.Address address, IGameEntity context) : base(address, context)
        { }

        /// <summary>The main ID value of the agreement.</summary>
        public int ID => Context.Status.ReadInt32(this.Address + (int)Schema.lqi.cer);

        [JsonIgnore]
        public int ID2 => Context.Status.ReadInt32(this.Address + (int)Schema.lqi.ces);

        [JsonIgnore]
        public int RowID => Context.Status.ReadInt32(this.Address + (int)Schema.lqi.cet);

        public string Name => Context.Status.ReadStringZero(this.Address + (int)Schema.lqi.ceu, true);

        public override string ToString() => this.Name;
    }
}
