/*
 * Reads and writes an offer record in the game state: the contract it points to, a 32-bit transfer
 * ID and a one-byte status. Each sits at an offset from FieldOffsets2.OfferLayout, relative to
 * Address.
 */
namespace Norvatec.Framework.GameObjects
{
    class PlayerOffer : BaseObject
    {
        public PlayerOffer(IO.Address address, IGameEntity context) : base(address, context)
        {
        }

        public Contract Contract
        {
            get
            {
                // A new Contract wrapper is built on every get; setting stores only the contract's
                // address.
                return new Contract(Context.Status.ReadAddress(Address + FieldOffsets2.OfferLayout.Contract), Context);
            }
            set
            {
                Context.Status.WriteAddress(value.Address, Address + FieldOffsets2.OfferLayout.Contract);
            }
        }

        public int TransferId
        {
            get
            {
                return Context.Status.ReadInt32(Address + FieldOffsets2.OfferLayout.TransferId);
            }
            set
            {
                Context.Status.WriteInt32(value, Address + FieldOffsets2.OfferLayout.TransferId);
            }
        }

        public OfferStatusEnum OfferStatus
        {
            get
            {
                // The byte is cast without a check, so a stored value that matches no named
                // OfferStatusEnum member comes back as that bare number.
                return (OfferStatusEnum)Context.Status.ReadByte(Address + FieldOffsets2.OfferLayout.OfferStatus);
            }
            set
            {
                Context.Status.WriteByte((byte)value, Address + FieldOffsets2.OfferLayout.OfferStatus);
            }
        }

    }
}
