/*
 * Exposes fourteen mental ratings of one player as properties that read and write single signed
 * bytes in the game state on every access. The offsets come from
 * FieldOffsets2.PlayerLayout.Attributes and are added to this object's Address. Reads pass the raw
 * byte through AttributeScaling.ScaleDownPositive, and writes pass the new value through
 * AttributeScaling.ScaleUp before storing it, the same conversion the goalkeeping ratings use.
 * Nothing is cached, so each get reflects the state at that moment and each set takes effect at
 * once. PlayerStatic copies these properties into a RatingSetD one assignment at a time, using
 * slot numbers that follow the order declared here.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Address must be the base that the PlayerLayout.Attributes offsets are counted from; the
    /// class holds no fields of its own.
    /// </summary>
    class MentalAttributes : BaseObject
    {
        /// <summary>
        /// Only forwards to the base class; the context's Status is the reader and writer that
        /// every property goes through.
        /// </summary>
        public MentalAttributes(Address address, IGameEntity context)
            : base(address, context)
        {
        }

        /// <summary>
        /// Aggression becomes slot Value01 in PlayerStatic's RatingSetD.
        /// </summary>
        public sbyte Aggression
        {
            get
            {
                // The offset is an enum member cast to int and added to Address, so which byte is
                // read depends entirely on that enum member's value.
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Aggression));
            }
            set
            {
                // Scaling happens before the write, so the stored byte is the scaled value, not
                // the rating passed in.
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Aggression);
            }
        }

        public sbyte Anticipation
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Anticipation));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Anticipation);
            }
        }

        public sbyte Bravery
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Bravery));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Bravery);
            }
        }

        public sbyte Composure
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Composure));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Composure);
            }
        }

        public sbyte Concentration
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Concentration));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Concentration);
            }
        }

        /// <summary>
        /// Vision sits between Concentration and Decisions, not in alphabetical place. PlayerStatic
        /// stores it as Value06, so readers of that slot get Vision, not Decisions.
        /// </summary>
        public sbyte Vision
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Vision));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Vision);
            }
        }

        public sbyte Decisions
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Decisions));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Decisions);
            }
        }

        public sbyte Determination
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Determination));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Determination);
            }
        }

        public sbyte Flair
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Flair));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Flair);
            }
        }

        public sbyte Leadership
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Leadership));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Leadership);
            }
        }

        public sbyte OffTheBall
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.OffTheBall));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.OffTheBall);
            }
        }

        public sbyte Positioning
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Positioning));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Positioning);
            }
        }

        public sbyte Teamwork
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Teamwork));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Teamwork);
            }
        }

        /// <summary>
        /// Last of the fourteen ratings; PlayerStatic stores it as Value14.
        /// </summary>
        public sbyte Workrate
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Workrate));
            }
            set
            {
                Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Workrate);
            }
        }

    }
}
