/*
 * Read-write view of a transfer preference for one continent: a rating and two age bounds stored
 * as signed bytes, plus the address of a Continent record.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class ContinentTransferPreference : BaseObject
    {
        public ContinentTransferPreference(Address a, IGameEntity context) : base(a, context)
        {
        }

        public sbyte Rating
        {
            get => Context.Status.dzn(Address + (int) Schema.lsv.cuk);
            set => Context.Status.eay(value, Address + (int) Schema.lsv.cuk);
        }

        public sbyte MaximumAge
        {
            get => Context.Status.dzn(Address + (int) Schema.lsv.cul);
            set => Context.Status.eay(value, Address + (int) Schema.lsv.cul);
        }

        /// <summary>
        /// The age bounds are written independently; nothing here keeps MinimumAge at or below
        /// MaximumAge.
        /// </summary>
        public sbyte MinimumAge
        {
            get => Context.Status.dzn(Address + (int) Schema.lsv.cum);
            set => Context.Status.eay(value, Address + (int) Schema.lsv.cum);
        }

        public Continent Continent
        {
            // Get builds a new Continent from the stored address; set stores only value.Address,
            // so a null value throws.
            get => new Continent(Context.Status.dzm(Address + (int) Schema.lsv.cun), Context);
            set => Context.Status.eaq(value.Address, Address + (int) Schema.lsv.cun);
        }
    }
}
