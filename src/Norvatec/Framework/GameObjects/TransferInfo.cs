using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// One transfer offer record in game memory. The id and status are cached after the first read,
    /// and their setters clear that cache so the next read goes back to memory.
    /// </summary>
    internal class TransferInfo : BaseObject
    {
        private Player _Player;
        private int? _TransferId;
        private TransferStage? _Status;

        public TransferInfo(Address a, IGameEntity p)
            : base(a, p)
        {
        }

        /// <summary>
        /// Determines if the transfer has a valid person pointer
        /// </summary>
        /// <returns>True if its a valid person pointer</returns>
        internal override bool IsValid()
        {
            // The record is valid only when its own pointer, the person pointer it holds and the
            // buyer team all pass their checks.
            if (Address.IsValidPointer() == false)
            {
                return false;
            }

            var personPointer = PlayerPersonAddress;
            if (personPointer.IsValidPointer() == false)
            {
                return false;
            }

            if (BuyerTeam.IsValid())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the player person address
        /// </summary>
        public Address PlayerPersonAddress
        {
            get { return Context.Status.ReadAddress(Address + Schema.Transfers.PersonAddress); }
        }

        /// <summary>
        /// Gets the Transfer Id
        /// </summary>
        public int TransferId
        {
            get
            {
                if (_TransferId.HasValue == false)
                    _TransferId = Context.Status.ReadInt(Address + Schema.Transfers.TransferId);
                return (int)_TransferId;
            }
            set
            {
                Context.Status.WriteInt(value, Address + Schema.Transfers.TransferId);
                _TransferId = null;
            }
        }

        /// <summary>
        /// Gets the player
        /// Note: This is always a person, if the transfer is for a Staff member this 
        /// is actually a person object. But can be used to access common properties (ie id)
        /// </summary>
        public Player Player
        {
            get
            {
                if (_Player == null)
                {
                    // The stored pointer is first taken as a player record, shifted back by the
                    // None injury-build offset. If that player is not valid, the pointer is read
                    // again as a staff person using the PlayerStaff offset.
                    Address temp = Context.Status.ReadAddress(Address + Schema.Transfers.PersonAddress) - (int)Schema.Player_LongTermInjuryBuildOffsets.None;
                    _Player = new Player(temp, Context);
                    if (_Player.IsValid() == false)
                    {
                        temp = Context.Status.ReadAddress(Address + Schema.Transfers.PersonAddress) - Schema.TransferOffsets.PlayerStaff;
                        _Player = new PlayerStaff(temp, Context);
                    }
                }
                return _Player;
            }
            set
            {
                // Writes the record address and then drops the cached player, so the next read
                // works out the offset again.
                Context.Status.WriteAddress(value.RecordAddress, Address + Schema.Transfers.PersonAddress);
                _Player = null;
            }   
        }

        public Team SellerTeam
        {
            get
            {
                return new Team(Context.Status.ReadAddress(Address + Schema.Transfers.SellingTeam), Context);
            }
            set
            {
                // A null seller clears the pointer to Address.Zero instead of throwing.
                var val = (value == null) ? Address.Zero : value.Address;
                Context.Status.WriteAddress(val, Address + Schema.Transfers.SellingTeam);
            }
        }

        public Team BuyerTeam
        {
            get
            {
                return new Team(Context.Status.ReadAddress(Address + Schema.Transfers.TransferNode), Context);
            }
            set
            {
                // The buyer is stored in two fields and both are written. The getter reads only
                // TransferNode.
                Context.Status.WriteAddress(value.Address, Address + Schema.Transfers.TransferNode);
                Context.Status.WriteAddress(value.Address, Address + Schema.Transfers.BuyerTeam);
            }
        }

        public TransferType TransferType
        {
            get => (TransferType)Context.Status.ReadByte(Address + Schema.Transfers.TransferType);
        }

        public long Value
        {
            // Stored as an int in game units. The converter maps it to and from the local currency
            // with the wage flag set to false; wage contributions pass true.
            get => CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt(Address + Schema.Transfers.Value), false);
            set => Context.Status.WriteInt(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.Transfers.Value);
        }

        public TransferStage Status
        {
            get
            {
                if (_Status.HasValue == false)
                    _Status = (TransferStage)Context.Status.ReadByte(Address + Schema.Transfers.strStatus);
                return (TransferStage)_Status;
            }
            set
            {
                Context.Status.WriteByte((byte)value, Address + Schema.Transfers.strStatus);
                _Status = null;
            }
        }

        public bool ArrangeFriendly
        {
            get
            {
                // Only a byte of exactly 1 reads as true.
                if (Context.Status.ReadByte(Address + Schema.Transfers.ArrangeFriendly) == 1)
                    return true;
                return false;
            }
            set
            {
            }
        }

        public override string ToString()
        {
            return $"{TransferId} - {Player} From {SellerTeam} To {BuyerTeam}. Price: {Value} Status: {Status}";
        }
    }
}
