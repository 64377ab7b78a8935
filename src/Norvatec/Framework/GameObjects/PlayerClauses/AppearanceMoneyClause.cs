/*
 * Exposes an appearance-fee clause held in game memory at Address. Every property reads or writes
 * Context.Status at an offset from FieldOffsets2.AppearanceMoneyOffsets, so nothing is cached and
 * each get reflects current memory. Money passes through CurrencyConverter in both directions, and
 * the type byte is filtered against the AppearenceType enum.
 */
using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.PlayerClauses
{
    class AppearanceMoneyClause : PlayerClause
    {
        public AppearanceMoneyClause(Address a, IGameEntity b) : base(a, b)
        {
        }


        #region Overrides of PlayerClause



        /// <summary>
        /// Stored as a raw 32-bit int at this layout's own offset; each clause subclass overrides
        /// it with the offset from its own layout.
        /// </summary>
        internal override int PlayerUID
        {
            get { return Context.Status.ReadInt32(Address + (int)FieldOffsets2.AppearanceMoneyOffsets.PlayerUID); }
            set { Context.Status.WriteInt32(value, Address + (int)FieldOffsets2.AppearanceMoneyOffsets.PlayerUID); }
        }

        /// <summary>
        /// Each get builds a new Club wrapper from the pointer stored here; the setter stores only
        /// the given club's Address, so value must not be null.
        /// </summary>
        public override Club Club
        {
            get { return new Club(Context.Status.ReadPointerArray(Address + (int)FieldOffsets2.AppearanceMoneyOffsets.Club), Context); }            
            set { Context.Status.WritePointerArray(value.Address, Address + (int)FieldOffsets2.AppearanceMoneyOffsets.Club); }
        }

        #endregion

        /// <summary>
        /// Memory holds a 32-bit amount; the getter widens it through ConvertToLocalAmount and the
        /// setter narrows it through ConvertToWageAmount, both with the flag false, so reads and
        /// writes use the same conversion pair.
        /// </summary>
        public long Fee
        {
            get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + (int)FieldOffsets2.AppearanceMoneyOffsets.Fee), false); }
            set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + (int)FieldOffsets2.AppearanceMoneyOffsets.Fee); }
        }
        public sbyte Appearances
        {
            get { return Context.Status.ReadInt8(Address + (int)FieldOffsets2.AppearanceMoneyOffsets.Appearances); }
            set { Context.Status.WriteInt8(value, Address + (int)FieldOffsets2.AppearanceMoneyOffsets.Appearances); }
        }
        public sbyte AppearancesSoFar
        {
            get { return Context.Status.ReadInt8(Address + (int)FieldOffsets2.AppearanceMoneyOffsets.AppearancesSoFar); }
            set { Context.Status.WriteInt8(value, Address + (int)FieldOffsets2.AppearanceMoneyOffsets.AppearancesSoFar); }
        }
        public AppearenceType Type
        {
            get
            {
                // A byte with no matching enum member comes back as Unknown rather than as a raw
                // cast value.
                var val = Context.Status.ReadByte(Address + (int)FieldOffsets2.AppearanceMoneyOffsets.ApperancesType);
                return Enum.IsDefined(typeof(AppearenceType), val) ? (AppearenceType)val : AppearenceType.Unknown;
            }
            set
            {
                // Undefined values and Unknown itself are dropped without error, so memory keeps
                // its previous byte.
                if(Enum.IsDefined(typeof(AppearenceType), value) && value != AppearenceType.Unknown)
                    Context.Status.WriteByte((byte)value, Address + (int)FieldOffsets2.AppearanceMoneyOffsets.ApperancesType);
            }
        }

        /// <summary>
        /// Every field and the IsValid result are read from memory at the moment of the call, so
        /// the text reflects the current state.
        /// </summary>
        public override string ToString()
        {
            return
                $"{Player.DisplayedName} - Club: {Club.ShortName} - Type: {Type} - Appearances: {Appearances} - AppearancesSoFar: {AppearancesSoFar} - Fee {Fee} - IsValid: {IsValid()}";
        }
    }
}
