namespace Norvatec.Framework.GameObjects {
    /// <summary>
    /// Class containing a Language.
    /// </summary>
    internal class Language : BaseObject {

        #region Constructor

        /// <summary>
        /// Live view over one language record; every property reads or writes game memory directly.
        /// </summary>
        public Language(Norvatec.Framework.IO.Address address, IGameEntity gameReaders) : base(address, gameReaders) {}
        #endregion

        #region Properties
        public int ID {
            get { return Context.Status.ReadInt32(Address + (int)Schema.language.ID); }
            set { Context.Status.WriteInt32(value, Address + (int)Schema.language.ID); }
        }

        public int RowID
        {
            // Reads with the playerSerializable RowID offset, so a change to that offset moves
            // this read too.
            get { return Context.Status.ReadInt32(Address + (int)Schema.playerSerializable.RowID); }
        }

        public string Name {
            get { return Context.Status.ReadString(Address + (int)Schema.language.Name, true); }
        }
        public string SearchableNames
        {
            get
            {
                // Built once from Name with diacritics removed; an empty name is rebuilt on every
                // call.
                if (string.IsNullOrEmpty(searchNamesCache))
                {
                    searchNamesCache = Name;
                    searchNamesCache = StringExtensions2.RemoveDiacritics(searchNamesCache);
                }
                return searchNamesCache;
            }
        }
        public byte Influence {
            get { return Context.Status.ReadByte(Address + (int)Schema.language.Influence); }
            set { Context.Status.WriteByte(value, Address + (int)Schema.language.Influence); }
        }

        public byte Difficulty {
            get { return Context.Status.ReadByte(Address + (int)Schema.language.Difficulty); }
            set { Context.Status.WriteByte(value, Address + (int)Schema.language.Difficulty); }
        }
        #endregion

        #region Methods
        public override string ToString() {
            return Name;
        }
        #endregion



    }
}
