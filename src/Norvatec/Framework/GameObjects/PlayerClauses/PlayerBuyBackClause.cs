/*
 * Reads and writes a buy-back clause in game memory at PlayerBuyBackOffsets: player id, club
 * pointer, start and end dates and a fee. The fee passes through CurrencyConverter in both
 * directions. Validity extends the base rules only with a fee check, leaving the dates unchecked.
 */
using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.PlayerClauses
{
    class PlayerBuyBackClause : PlayerClause
    {
        public PlayerBuyBackClause(Address a, IGameEntity b) : base(a, b)
        {
        }

        #region Overrides of PlayerClause



        internal override int PlayerUID
        {
            get { return Context.Status.ReadInt32(Address + (int)FieldOffsets2.PlayerBuyBackOffsets.PlayerUID); }
            set { Context.Status.WriteInt32(value, Address + (int)FieldOffsets2.PlayerBuyBackOffsets.PlayerUID); }
        }

        public override Club Club
        {
            get { return new Club(Context.Status.ReadPointerArray(Address + (int)FieldOffsets2.PlayerBuyBackOffsets.Club), Context); }
            set { Context.Status.WritePointerArray(value.Address, Address + (int)FieldOffsets2.PlayerBuyBackOffsets.Club); }
        }

        #endregion

        /// <summary>
        /// Unlike the friendly and bonus clauses, neither date takes part in IsValid, so any stored
        /// date is accepted.
        /// </summary>
        internal DateTime StartDate
        {
            get { return Context.Status.ReadDateTime(Address + (int)FieldOffsets2.PlayerBuyBackOffsets.StartDate); }
            set { Context.Status.WriteDateTime(value, Address + (int)FieldOffsets2.PlayerBuyBackOffsets.StartDate); }
        }

        internal DateTime EndDate
        {
            get { return Context.Status.ReadDateTime(Address + (int)FieldOffsets2.PlayerBuyBackOffsets.EndDate); }
            set
            {
                Context.Status.WriteDateTime(value, Address + (int)FieldOffsets2.PlayerBuyBackOffsets.EndDate);
            }
        }

        public long BuyBackFee
        {
            // Raw 32-bit amount converted to local currency; a stored value that converts to less
            // than zero makes IsValid fail.
            get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + (int)FieldOffsets2.PlayerBuyBackOffsets.BuyBackFee), false); }
            set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + (int)FieldOffsets2.PlayerBuyBackOffsets.BuyBackFee); }
        }

        internal override bool IsValid()
        {
            return base.IsValid() && BuyBackFee >= 0;
        }

        public override string ToString()
        {
            // Formats both dates with ToShortDateString, which depends on the current culture.
            return $"{Player.DisplayedName} - Club: {Club.ShortName} - BuyBackFee: {BuyBackFee} - StartDate: {StartDate.ToShortDateString()} - EndDate {EndDate.ToShortDateString()} - IsValid: {IsValid()}";
        }
    }
}
