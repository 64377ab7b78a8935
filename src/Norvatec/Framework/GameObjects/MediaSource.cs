using Norvatec.Framework.IO;


namespace Norvatec.Framework.GameObjects
{
    internal class MediaSource : BaseObject
    {
        public MediaSource(Address addr, IGameEntity refs) : base(addr, refs)
        {
        }

        public int ID => Context.Status.ReadInt32(Address + (int)FieldOffsets2.MediaSourceAddresses.ID);
        public int ID2 => Context.Status.ReadInt32(Address + (int)FieldOffsets2.MediaSourceAddresses.ID2);
        public int RowID => Context.Status.ReadInt32(Address + (int)FieldOffsets2.MediaSourceAddresses.RowID);

        public string Name => Context.Status.ReadString(Address + (int)FieldOffsets2.MediaSourceAddresses.Name, true);

        public string SearchableNames
        {
            get
            {
                // Built once with diacritics removed. An empty name is re-read every call, and
                // later renames are not reflected.
                if (string.IsNullOrEmpty(searchNamesCache))
                {
                    searchNamesCache = Name;
                    searchNamesCache = StringExtensions2.RemoveDiacritics(searchNamesCache);
                }

                return searchNamesCache;
            }
        }

        public string URL => Context.Status.ReadString(Address + (int)FieldOffsets2.MediaSourceAddresses.URL, true);
        
        public MediaPeriod Period
        {
            // Period, Scope and Style are single bytes cast straight to their enums. A byte with
            // no named member prints as a number in ToString.
            get { return (MediaPeriod)Context.Status.ReadByte(Address + (int)FieldOffsets2.MediaSourceAddresses.Period); }
            set { Context.Status.WriteByte((byte)value, Address + (int)FieldOffsets2.MediaSourceAddresses.Period); }
        }

        public MediaScope Scope
        {
            get { return (MediaScope)Context.Status.ReadByte(Address + (int)FieldOffsets2.MediaSourceAddresses.Scope); }
            set { Context.Status.WriteByte((byte)value, Address + (int)FieldOffsets2.MediaSourceAddresses.Scope); }
        }

        public MediaStyle Style
        {
            get { return (MediaStyle)Context.Status.ReadByte(Address + (int)FieldOffsets2.MediaSourceAddresses.Style); }
            set { Context.Status.WriteByte((byte)value, Address + (int)FieldOffsets2.MediaSourceAddresses.Style); }
        }
        
        public LocalRegion LocalRegion
        {
            get { return null; } //For while, we don't write it or read it
            set
            {
            }
        }

        public City City
        {
            get
            {
                Address addr = Context.Status.ReadAddress(Address + (int)FieldOffsets2.MediaSourceAddresses.City);
                // A zero address means no city and gives null.
                return addr != (Address)0 ? new City(addr, Context) : null;
            }
            set
            {
                // Null or zero-address values are ignored, so this setter cannot clear the link.
                if (value is null || value.Address == (Address)0)
                    return;

                Context.Status.WriteAddress(value.Address, Address + (int)FieldOffsets2.MediaSourceAddresses.City);
            }
        }

        public Continent Continent
        {
            get
            {
                Address addr = Context.Status.ReadAddress(Address + (int)FieldOffsets2.MediaSourceAddresses.Continent);
                // A zero address means no continent and gives null.
                return addr != (Address)0 ? new Continent(addr, Context) : null;
            }
            set
            {
                // Null or zero-address values are ignored, so this setter cannot clear the link.
                if (value is null || value.Address == (Address)0)
                    return;

                Context.Status.WriteAddress(value.Address, Address + (int)FieldOffsets2.MediaSourceAddresses.Continent);
            }
        }

        public override string ToString()
        {
            // For example, name A with style S and period P gives "A - S(P)".
            return $"{Name} - {Style}({Period})";
        }
    }
}
