/*
 * Wraps a continent record: three integer identifiers and a name read from schema offsets, sorted
 * by name, with equality delegated to BaseObject.IsSameObject.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal partial class Continent : BaseObject
    {
        internal const int ContinentLimit = 3;

        public Continent(Address a, IGameEntity context) : base(a, context)
        {
        }

        public override int ID
        {
            get { return Context.Status.dzl(Address + Schema.lqm.cjm); }
        }

        public int ID2
        {
            get { return Context.Status.dzl(Address + Schema.lqm.cjn); }
        }

        public int RowID
        {
            get { return Context.Status.dzl(Address + Schema.lqm.cjo); }
        }

        public string Name
        {
            get
            {
                // An address not above zero gives "" without reading, and a null read also becomes
                // "", so Name is never null.
                if (!(Address > (Address) 0)) return "";
                var s = Context.Status.dzt(Address + Schema.lqm.cjp, true);
                return s ?? "";
            }
        }

        public override int CompareTo(object obj)
        {
            // The cast throws for a non-Continent argument; names are compared culture-sensitively
            // through string.CompareTo.
            var c = (Continent) obj;

            return Name.CompareTo(c.Name);
        }

        public override string ToString()
        {
            // Both branches return Name's value, since Name is never null.
            if (Name != "") return Name;

            return "";
        }

        public bool IsEqualTo(Continent c)
        {
            return IsSameObject((BaseObject) c);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
