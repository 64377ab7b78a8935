/*
 * Exposes eleven goalkeeping ratings of one player as read/write properties that go straight to
 * the game state through Context.Status, with no cached copy. Each property adds its own entry
 * from FieldOffsets2.PlayerLayout.Attributes to this object's Address and reads or writes a single
 * signed byte there. AttributeScaling converts between the stored byte and the rating the property
 * returns. Because every get is a fresh read, two reads can differ if the game state changed in
 * between. PlayerStatic copies these eleven properties, in the order declared here, into slots
 * Value01 to Value11 of a RatingSetB.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Address must be the base that the PlayerLayout.Attributes offsets are counted from. With a
    /// wrong base, every property reads or overwrites unrelated bytes.
    /// </summary>
    class GoalKeeperAttributes : BaseObject
    {
        /// <summary>
        /// Stores nothing of its own; the address and context handed to the base class are what
        /// every property below uses.
        /// </summary>
        public GoalKeeperAttributes(Address address, IGameEntity context)
            : base(address, context)
        {
        }

        /// <summary>
        /// Every property in this class follows this pattern. The getter reads one signed byte at
        /// Address plus the field's offset and passes it to ScaleDownPositive. The setter passes
        /// the value through ScaleUp and writes one signed byte back. A new goalkeeping rating
        /// needs its own offset entry and the same two calls.
        /// </summary>
        public sbyte AerialAbility
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.AerialAbility));
            }
            set
            {
                // No range check happens here; any bounds on the value come from
                // AttributeScaling.ScaleUp, and the write lands in the game state at once.
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.AerialAbility);
            }
        }

        public sbyte CommandOfArea
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.CommandOfArea));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.CommandOfArea);
            }
        }

        public sbyte Communication
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Communication));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Communication);
            }
        }

        public sbyte Eccentricity
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Eccentricity));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Eccentricity);
            }
        }

        public sbyte Handling
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Handling));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Handling);
            }
        }

        public sbyte Kicking
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Kicking));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Kicking);
            }
        }

        public sbyte OneOnOnes
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.OneOnOnes));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.OneOnOnes);
            }
        }

        public sbyte Reflexes
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Reflexes));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Reflexes);
            }
        }

        public sbyte RushingOut
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.RushingOut));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.RushingOut);
            }
        }

        public sbyte TendencyToPunch
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.TendencyToPunch));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.TendencyToPunch);
            }
        }

        /// <summary>
        /// Last of the eleven ratings; PlayerStatic stores it as Value11.
        /// </summary>
        public sbyte Throwing
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Throwing));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Throwing);
            }
        }

    }
}
