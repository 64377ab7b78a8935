namespace Norvatec.Framework.GameObjects {
    /// <summary>
    /// Pairs a pointer to a nation with an amount byte.
    /// </summary>
    internal class Knowledge : BaseObject {

        #region Constructors

        public Knowledge(Norvatec.Framework.IO.Address address, IGameEntity gameReaders) : base(address, gameReaders) {}
        #endregion

        public Nation Country
        {
            // Each get wraps the stored pointer in a new Nation. The setter stores only
            // value.Address, so a null value throws.
            get { return new Nation(Context.Status.ReadUInt32(Address + Schema.knowledge.Country), Context); }
            set { Context.Status.WriteUInt32(value.Address, Address + Schema.knowledge.Country); }
        }

        public byte Value {
            get { return Context.Status.ReadByte(Address + Schema.knowledge.Amount); }
            set { Context.Status.WriteByte(value, Address + Schema.knowledge.Amount); }
        }
    }
}
