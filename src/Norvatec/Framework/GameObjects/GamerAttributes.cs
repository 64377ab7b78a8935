namespace Norvatec.Framework.GameObjects {
    /// <summary>
    /// Live view over a manager's attribute block. Every property reads or writes game memory at
    /// Address plus a schema offset, so nothing is cached and each get reflects the current game
    /// state.
    /// </summary>
    internal class GamerAttributes : BaseObject {
        public GamerAttributes(Norvatec.Framework.IO.Address address, IGameEntity gameReaders) : base(address, gameReaders) {
        }
        public byte HandsOnApproach {
            get { return Context.Status.ReadByte(Address + Schema.gamerAtt.HandsOnApproach); }
            set { Context.Status.WriteByte(value, Address + Schema.gamerAtt.HandsOnApproach); }
        }
        public byte DomesticPlayerBias {
            get { return Context.Status.ReadByte(Address + Schema.gamerAtt.DomesticPlayerBias); }
            set { Context.Status.WriteByte(value, Address + Schema.gamerAtt.DomesticPlayerBias); }
        }
        public byte TacticalConsistency {
            get { return Context.Status.ReadByte(Address + Schema.gamerAtt.TacticalConsistency); }
            set { Context.Status.WriteByte(value, Address + Schema.gamerAtt.TacticalConsistency); }
        }
        public byte ClubPlayerLoyalty {
            get { return Context.Status.ReadByte(Address + Schema.gamerAtt.ClubPlayerLoyalty); }
            set { Context.Status.WriteByte(value, Address + Schema.gamerAtt.ClubPlayerLoyalty); }
        }
        public byte SquadDiscipline {
            get { return Context.Status.ReadByte(Address + Schema.gamerAtt.SquadDiscipline); }
            set { Context.Status.WriteByte(value, Address + Schema.gamerAtt.SquadDiscipline); }
        }
        public byte FinancialControl {
            get { return Context.Status.ReadByte(Address + Schema.gamerAtt.FinancialControl); }
            set { Context.Status.WriteByte(value, Address + Schema.gamerAtt.FinancialControl); }
        }
        public byte MediaHandling {
            get { return Context.Status.ReadByte(Address + Schema.gamerAtt.MediaHandling); }
            set { Context.Status.WriteByte(value, Address + Schema.gamerAtt.MediaHandling); }
        }
        /// <summary>
        /// The block counts as valid only when all seven attributes are filled; a single 0 or 255
        /// makes the whole object invalid.
        /// </summary>
        internal override bool IsValid() {
            if (IsFilled(HandsOnApproach) &&
                    IsFilled(DomesticPlayerBias) &&
                    IsFilled(TacticalConsistency) &&
                    IsFilled(ClubPlayerLoyalty) &&
                    IsFilled(SquadDiscipline) &&
                    IsFilled(FinancialControl) &&
                    IsFilled(MediaHandling))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Accepts 1 to 254 only; both 0 and 255 count as unset.
        /// </summary>
        private bool IsFilled(byte value) {
            if (value > 0 && value < 255) return true;
            return false;
        }
    }
}
