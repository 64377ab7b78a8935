namespace Norvatec.Framework.GameObjects {
    internal class LanguageSpoken : BaseObject {

        #region Constructor

        public LanguageSpoken(Norvatec.Framework.IO.Address address, IGameEntity gameReaders) : base(address, gameReaders) {}
        #endregion

        #region Properties
        public Language Language {
            // Each get wraps the stored pointer in a new Language. The setter stores only
            // value.Address, so a null value throws.
            get { return new Language(Context.Status.ReadUInt32(Address + Schema.langSpoken.Language), Context); }
            set { Context.Status.WriteUInt32(value.Address, Address + Schema.langSpoken.Language); }
        }
        public byte Value {
            get { return Context.Status.ReadByte(Address + Schema.langSpoken.Amount); }
            set { Context.Status.WriteByte(value, Address + Schema.langSpoken.Amount); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Reads the language name and the amount from memory, giving text like "&lt;name&gt; -
        /// 15".
        /// </summary>
        public override string ToString() {
            return this.Language + " - " + Value.ToString();
        }
        #endregion
    }
}
