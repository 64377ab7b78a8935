/*
 * Maps an arrange-friendly clause in game memory: the player id, club pointer and expiry date are
 * read and written live at ArrangeFriendlyOffsets, and validity adds a date range check to the
 * base rules.
 */
using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.PlayerClauses
{
    class ArrangeFriendlyClause : PlayerClause
    {
        #region Overrides of PlayerClause

        public ArrangeFriendlyClause(Address a, IGameEntity b) : base(a, b)
        {
        }



        internal override int PlayerUID
        {
            get { return Context.Status.ReadInt32(Address + (int)FieldOffsets2.ArrangeFriendlyOffsets.PlayerUID); }
            set { Context.Status.WriteInt32(value, Address + (int)FieldOffsets2.ArrangeFriendlyOffsets.PlayerUID); }
        }

        public override Club Club
        {
            get { return new Club(Context.Status.ReadPointerArray(Address + (int)FieldOffsets2.ArrangeFriendlyOffsets.Club), Context); }
            set { Context.Status.WritePointerArray(value.Address, Address + (int)FieldOffsets2.ArrangeFriendlyOffsets.Club); }
        }

        #endregion


        public DateTime ValidUntil
        {
            get { return Context.Status.ReadDateTime(Address + (int)FieldOffsets2.ArrangeFriendlyOffsets.ValidUntil); }
            set { Context.Status.WriteDateTime(value, Address + (int)FieldOffsets2.ArrangeFriendlyOffsets.ValidUntil); }
        }

        /// <summary>
        /// Reads the date once, then requires a year from 1900 to 2200 inclusive; a zeroed date
        /// such as year 1 fails, as does year 2201.
        /// </summary>
        internal override bool IsValid()
        {
            var date = ValidUntil;
            return base.IsValid() && date.Year >= 1900 && date.Year <= 2200;
        }

        public override string ToString()
        {
            // ToShortDateString follows the current culture, so the date format varies by machine.
            return $"{Player.DisplayedName} - Club: {Club.ShortName} - ArrangeFriendly ValidUntil: {ValidUntil.ToShortDateString()} - IsValid: {IsValid()}";
        }
    }
}
