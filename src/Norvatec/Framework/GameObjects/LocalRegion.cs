using System;
using System.Linq;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal partial class LocalRegion : BaseObject
    {
        public LocalRegion(Address addr, IGameEntity refs) : base(addr, refs)
        {
        }

        public override int ID => Context.Status.ReadInt32(Address + (int)FieldOffsets2.LocalRegionAddresses.ID);
        public int ID2 => Context.Status.ReadInt32(Address + (int)FieldOffsets2.LocalRegionAddresses.ID2);
        public int RowID => Context.Status.ReadInt32(Address + (int)FieldOffsets2.LocalRegionAddresses.RowID);

        public string Name => Context.Status.ReadString(Address + (int)FieldOffsets2.LocalRegionAddresses.Name, true);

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


        public int Population
        {
            get => Context.Status.ReadInt32(Address + (int)FieldOffsets2.LocalRegionAddresses.Population);
            set => Context.Status.WriteInt32(value, Address + (int)FieldOffsets2.LocalRegionAddresses.Population);
        }

        public Language Language
        {
            // This is the first of Languages, or null when the list is empty.
            get => Languages.FirstOrDefault();
            set => throw new NotImplementedException("This feature is not working yet, please report this to support@editor.example");
        }

        public Nation Nation
        {
            // Always returns a wrapper, even when the stored address is zero. ToString formats
            // whatever that wrapper prints.
            get { return new Nation(Context.Status.ReadAddress(Address + (int)FieldOffsets2.LocalRegionAddresses.NationAddress), Context); }
            set
            {
                // A null nation is ignored and the existing link stays in place.
                if (value != null)
                    Context.Status.WriteAddress(value.Address, Address + (int)FieldOffsets2.LocalRegionAddresses.NationAddress);
            }
        }


        public override string ToString()
        {
            // For example, name R in nation N gives "R (N)".
            return $"{Name} ({Nation})";
        }
    }
}
