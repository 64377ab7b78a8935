/*
 * Reads a stage record from memory: three integer identifiers, three Unicode names, and a cached
 * copy of the name with diacritics removed for searching. IsValid rejects a record whose IDs are
 * out of range or disagree, or whose name is empty or longer than 100 characters.
 */
using static FieldOffsets2;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    class Stage : BaseObject
    {
        public Stage(Address a, IGameEntity b)
            : base(a, b)
        {
        }

        /// <summary>
        /// ID and ID2 are two separate stored fields, and IsValid requires them to be equal.
        /// </summary>
        public override int ID => Context.Status.ReadInt32(Address + StageLayout.ID);

        public int ID2 => Context.Status.ReadInt32(Address + StageLayout.ID2);

        public int RowID => Context.Status.ReadInt32(Address + StageLayout.RowID);

        public string Name
        {
            get => Context.Status.ReadUnicodeString(Address + StageLayout.Name, true);
        }

        public string PluralName
        {
            get => Context.Status.ReadUnicodeString(Address + StageLayout.PluralName, true);
        }

        public string ShortName
        {
            get => Context.Status.ReadUnicodeString(Address + StageLayout.ShortName, true);
        }

        public string SearchableNames
        {
            get
            {
                // The cache is filled from Name on first use. Because the test is IsNullOrEmpty,
                // an empty result is computed again on every call, and a later change to Name in
                // memory is not picked up once the cache holds text.
                if (string.IsNullOrEmpty(searchNamesCache))
                {
                    searchNamesCache = Name;
                    searchNamesCache = StringExtensions2.RemoveDiacritics(searchNamesCache);
                }

                return searchNamesCache;
            }
        }

        internal override bool IsValid()
        {
            if (!base.IsValid())
                return false;

            int rowId = RowID;
            int id = ID;
            int id2 = ID2;
            // For example, RowID 0 with ID 5 and ID2 5 passes. ID 5 with ID2 6 fails, and so does
            // an ID of 0.
            if (rowId < 0 || id <= 0 || id != id2)
                return false;

            string name = Name;
            if (string.IsNullOrEmpty(name) || name.Length > 100)
                return false;
            return true;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
