using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// A club's sponsorship deal. Its type, dates and amount sit at schema offsets from Address.
    /// </summary>
    internal class Sponsor : BaseObject
    {
        public Sponsor(Address a, IGameEntity b) : base(a, b)
        {
        }

        #region Propeties
        public SponsorType Type
        {
            get => (SponsorType) Context.Status.ReadByte(Address + Schema.SponsorOffsets.Type);
            set => Context.Status.WriteByte((byte) value, Address + Schema.SponsorOffsets.Type);
        }

        public virtual DateTime StartDate
        {
            get => Context.Status.ReadDate(Address + Schema.SponsorOffsets.StartDate, true, null);
            set => Context.Status.WriteDate(value, Address + Schema.SponsorOffsets.StartDate);
        }

        public virtual DateTime EndDate
        {
            get => Context.Status.ReadDate(Address + Schema.SponsorOffsets.EndDate, true, null);
            set => Context.Status.WriteDate(value, Address + Schema.SponsorOffsets.EndDate);
        }

        /// <summary>
        /// The stored field is a 32-bit integer in wage-amount form. The getter converts it to a
        /// local amount as a long, and the setter converts back before writing 4 bytes.
        /// </summary>
        public long Value
        {
            get => CurrencyConverter
                   .ConvertToLocalAmount(Context.Status.ReadInt32(Address + Schema.SponsorOffsets.Value), false);
            set => Context.Status
                   .WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.SponsorOffsets.Value);
        }
        #endregion
    }
}
