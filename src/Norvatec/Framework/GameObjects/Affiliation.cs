/*
 * Wraps one affiliation record in game memory at Address, which links a parent club to a feeder
 * club. Each property reads or writes its field through Context.Status at an offset from
 * Schema.lqg, so nothing is cached and every get returns what memory holds now. The club
 * properties build new Club wrappers from stored pointers, and IsValid judges the record through
 * those two clubs.
 */
using System;

namespace Norvatec.Framework.GameObjects
{
    class Affiliation : BaseObject
    {
        public Affiliation(IO.Address address, IGameEntity context) : base(address, context) { }

        internal override bool IsValid()
        {
            var feederClub = FeederClub;
            var parentClub = ParentClub;
            // The record counts as valid only when both referenced clubs pass their own IsValid
            // checks.
            return feederClub != null && parentClub != null && feederClub.IsValid() && parentClub.IsValid();
        }

        public IO.Address ParentClubAddress { get => Context.Status.ReadPointer(this.Address + (int)Schema.lqg.cds); set => Context.Status.WritePointer(value, this.Address + (int)Schema.lqg.cds); }

        /// <summary>Get or set the address of the feeder club</summary>
        public IO.Address FeederClubAddress { get => Context.Status.ReadPointer(this.Address + (int)Schema.lqg.cdt); set => Context.Status.WritePointer(value, this.Address + (int)Schema.lqg.cdt); }

        /// <summary>Get or set the Club at <see cref="ParentClubAddress"/></summary>
        public Club ParentClub { get => new Club(ParentClubAddress, Context); set => ParentClubAddress = value.Address; }

        /// <summary>Get or set the Club at <see cref="FeederClubAddress"/></summary>
        public Club FeederClub { get => new Club(FeederClubAddress, Context); set => FeederClubAddress = value.Address; }

        /// <summary>Get or set the type of the affiliation</summary>
        public AffiliationType Type { get => (AffiliationType)Context.Status.ReadByte(this.Address + (int)Schema.lqg.cdx); set => Context.Status.Write((byte)value, this.Address + (int)Schema.lqg.cdx); }

        /// <summary>
        /// The setter makes the stored flags follow value. It ORs value in, then clears each
        /// Benefits member that was set before but is absent from value. Example: stored A|B and
        /// value B|C give A|B|C, then A is cleared, leaving B|C. Stored bits that match no member
        /// are kept.
        /// </summary>
        public Benefits GetBenefits { get => (Benefits)Context.Status.ReadInt32(this.Address + (int)Schema.lqg.cdv); set { var existingBenefits = GetBenefits; var newBenefits = existingBenefits | value; foreach (Benefits item in Enum.GetValues(typeof(Benefits))) { if (existingBenefits.HasFlag(item) && !value.HasFlag(item)) newBenefits &= ~item; } Context.Status.Write((int)newBenefits, this.Address + (int)Schema.lqg.cdv); } }

        /// <summary>Get or set the start date of the affiliation</summary>
        public DateTime StartDate { get => Context.Status.ReadDateTime(this.Address + (int)Schema.lqg.cdw, true, null); set => Context.Status.Write(value, this.Address + (int)Schema.lqg.cdw); }

        /// <summary>
        /// Memory holds a 32-bit wage amount, which is converted to the local currency on each read
        /// and back on each write.
        /// </summary>
        public long AnnualPayment { get => CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(this.Address + (int)Schema.lqg.cdu), false); set => Context.Status.Write(CurrencyConverter.ConvertToWageAmount(value, false), this.Address + (int)Schema.lqg.cdu); }
    }
}
