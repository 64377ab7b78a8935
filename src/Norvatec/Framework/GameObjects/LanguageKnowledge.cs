namespace Norvatec.Framework.GameObjects {
    internal class LanguageKnowledge : BaseObject {

        #region Constructor

        public LanguageKnowledge(Norvatec.Framework.IO.Address address, IGameEntity gameReaders) : base(address, gameReaders) { }
        #endregion

        #region Properties
        public Language Language {
            // Each get wraps the stored pointer in a new Language. The setter stores only
            // value.Address, so a null value throws.
            get { return new Language(Context.Status.ReadUInt32(Address + (int)Schema.langKnowledge.Language), Context); }
            set { Context.Status.WriteUInt32(value.Address, Address + (int)Schema.langKnowledge.Language); }
        }
        public byte Percetage {
            get { return Context.Status.ReadByte(Address + (int)Schema.langKnowledge.Percetage); }
            set { Context.Status.WriteByte(value, Address + (int)Schema.langKnowledge.Percetage); }
        }
        #endregion

        /// <summary>
        /// Reads the language name and the percentage from memory, giving text like "&lt;name&gt; -
        /// 80".
        /// </summary>
        public override string ToString() {
            return this.Language + " - " + Percetage.ToString();
        }
    }
}
