/*
 * Wraps a sell-on clause in game memory, reading its player id, club pointer, signed-for amount
 * and percentage live at SellOnOffsets. The amount uses CurrencyConverter, and validity requires a
 * percentage within 1 to 100.
 */
using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.PlayerClauses
{
    class SellOnClause : PlayerClause
    {
        public SellOnClause(Address a, IGameEntity b) : base(a, b)
        {
        }

        #region Overrides of PlayerClause



        internal override int PlayerUID
        {
            get { return Context.Status.ReadInt32(Address + (int)FieldOffsets2.SellOnOffsets.PlayerUID); }
            set { Context.Status.WriteInt32(value, Address + (int)FieldOffsets2.SellOnOffsets.PlayerUID); }
        }

        public override Club Club
        {

            get { return new Club(Context.Status.ReadPointerArray(Address + (int)FieldOffsets2.SellOnOffsets.Club), Context); }
            set { Context.Status.WritePointerArray(value.Address, Address + (int)FieldOffsets2.SellOnOffsets.Club); }
        }

        #endregion

        public long SignedFor
        {
            get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + (int)FieldOffsets2.SellOnOffsets.SignedFor), false); }
            set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + (int)FieldOffsets2.SellOnOffsets.SignedFor); }
        }

        /// <summary>
        /// Signed byte, so stored byte values above 127 read back negative and fail IsValid.
        /// </summary>
        public sbyte Percentage
        {
            get { return Context.Status.ReadInt8(Address + (int)FieldOffsets2.SellOnOffsets.Percentage); }
            set { Context.Status.WriteInt8(value, Address + (int)FieldOffsets2.SellOnOffsets.Percentage); }
        }

        internal override bool IsValid()
        {
            // Bounds are inclusive: 100 passes, while 0 and 101 fail.
            return base.IsValid() && Percentage > 0 && Percentage <= 100;
        }

        public override string ToString()
        {
            // Player and Club are each read once into locals, so the null check and the format use
            // the same objects.
            var p = Player;
            var c = Club;
            if (p == null || c == null)
            {
                // When either is missing, the call logs an informational message and yields an
                // empty string instead of throwing.
                FrameworkLog.GeneralLogger.Information("Invalid Player Clause - Object(s) are null");
                return string.Empty;
            }

            return $"{p.DisplayedName} - Club: {c.ShortName} - Percentage: {Percentage} - Signed For: {SignedFor} - IsValid: {IsValid()}";
        }
    }
}
