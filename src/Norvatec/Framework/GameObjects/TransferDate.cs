using System;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// The date a player's transfer takes effect, tied to the player record and a transfer id. The
    /// id is cached until it is written.
    /// </summary>
    internal class TransferDate : BaseObject
    {
        private Player _Player;
        private int? _TransferId;
        public TransferDate(Address a, IGameEntity p)
            : base(a, p)
        {

        }

        public Player Player
        {
            get
            {
                // The stored record address is matched against the loaded players; a player not
                // loaded gives null. The match is cached until Player is written.
                if (_Player == null && Context.Players != null)
                {
                    var recordAddress = Context.Status.ReadAddress(Address + Schema.TransferPlayer.PlayerId);
                    _Player = Context.Players.Find(p => p.RecordAddress == recordAddress);
                }
                return _Player;
            }
            set
            {
                // Stores the player's record address, not a row number.
                Context.Status.WriteAddress(value.RecordAddress, Address + Schema.TransferPlayer.PlayerId);
                _Player = null;
            }
        }

        public DateTime Date
        {
            get => Context.Status.ReadDate(Address + Schema.TransferPlayer.Date);
            set => Context.Status.WriteDate(value, Address + Schema.TransferPlayer.Date);
        }

        public int TransferId
        {
            get
            {
                if (_TransferId.HasValue == false)
                    _TransferId = Context.Status.ReadInt(Address + Schema.TransferPlayer.TransferId);
                return (int)_TransferId;
            }
            set
            {
                Context.Status.WriteInt(value, Address + Schema.TransferPlayer.TransferId);
                _TransferId = null;
            }
        }

        public override string ToString()
        {
            return $"{TransferId} - {Player} - {Date}";
        }

        internal override bool IsValid()
        {
            if (Address.IsValidPointer() == false)
            {
                return false;
            }
            if (this.Player == null) return false;
            var date = Date;
            // A year of 1900 or earlier is treated as an unset date, and the record is rejected.
            if (date.Year <= 1900)
            {
                return false;
            }
            return true;
        }
    }
}
