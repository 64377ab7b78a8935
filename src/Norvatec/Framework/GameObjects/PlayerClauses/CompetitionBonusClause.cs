/*
 * Wraps a competition bonus clause stored in game memory, reading and writing its fields live at
 * CompetitionBonusOffsets. The competition is held as a row id and resolved against
 * Context.Competitions on each read. The bonus amount goes through CurrencyConverter, and validity
 * combines the base rules with checks on the row id, end date and amount.
 */
using System;
using System.Linq;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.PlayerClauses
{
    class CompetitionBonusClause : PlayerClause
    {
        public CompetitionBonusClause(Address a, IGameEntity b) : base(a, b)
        {
        }

        #region Overrides of PlayerClause



        internal override int PlayerUID
        {
            get { return Context.Status.ReadInt32(Address + (int)FieldOffsets2.CompetitionBonusOffsets.PlayerUID); }

            set { Context.Status.WriteInt32(value, Address + (int)FieldOffsets2.CompetitionBonusOffsets.PlayerUID); }
        }

        /// <summary>
        /// Raw row id; Competition reads and writes this same slot.
        /// </summary>
        internal int CompetitionRowId
        {
            get { return Context.Status.ReadInt32(Address + (int)FieldOffsets2.CompetitionBonusOffsets.CompetitionRowId); }

            set { Context.Status.WriteInt32(value, Address + (int)FieldOffsets2.CompetitionBonusOffsets.CompetitionRowId); }
        }

        public League Competition
        {
            // Linear search that re-reads CompetitionRowId from memory for each competition
            // compared; returns null when no competition has that RowID.
            get { return Context.Competitions.FirstOrDefault(a => a.RowID == CompetitionRowId); }
            // Writes the league's RowID straight into the row id slot, so value must not be null.
            set { Context.Status.WriteInt32(value.RowID, Address + (int)FieldOffsets2.CompetitionBonusOffsets.CompetitionRowId); }
        }

        public override Club Club
        {
            get
            {
                return new Club(Context.Status.ReadPointerArray(Address + (int)FieldOffsets2.CompetitionBonusOffsets.Club), Context);

            }
            set { Context.Status.WritePointerArray(value.Address, Address + (int)FieldOffsets2.CompetitionBonusOffsets.Club); }
        }

        #endregion

        public long Value
        {
            get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + (int)FieldOffsets2.CompetitionBonusOffsets.Value), false); }
            set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + (int)FieldOffsets2.CompetitionBonusOffsets.Value); }
        }
        public DateTime EndDate
        {
            get { return Context.Status.ReadDateTime(Address + (int)FieldOffsets2.CompetitionBonusOffsets.Date); }
            set { Context.Status.WriteDateTime(value, Address + (int)FieldOffsets2.CompetitionBonusOffsets.Date); }
        }

        /// <summary>
        /// Accepts only a non-negative row id, an end year from 1900 to 2200 and a non-negative
        /// converted value; for example a row id of -1 fails even when the date and amount are
        /// fine.
        /// </summary>
        internal override bool IsValid()
        {
            var date = EndDate;

            return base.IsValid() 
                     && CompetitionRowId >= 0 
                     && date.Year >= 1900 
                     && date.Year <= 2200 
                     && Value >= 0;
        }

        public override string ToString()
        {
            return $"{Player.DisplayedName} - Club: {Club.ShortName} - Competition: {Competition} - EndDate: {EndDate} - Value: {Value} - IsValid: {IsValid()}";
        }
    }
}
