/*
 * Exposes ten staff attributes stored as signed bytes at fixed offsets from the object's address,
 * read and written through the shared Context.Status accessor. Every getter reads the raw sbyte at
 * Address plus an offset from ScoutingOffsets.ScoutingDataOffsets and passes it through
 * AttributeScaling.ScaleDownPositive. Every setter passes the value through
 * AttributeScaling.ScaleUp, then writes it back to the same offset. Nothing is cached, so each get
 * reads the current memory and each set writes at once.
 */
using Norvatec.Framework.IO;
using static FieldOffsets2;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Keeps no state beyond what BaseObject holds. The Address given to it is the base that every
    /// offset below is added to, so it must point at the start of this attribute block.
    /// </summary>
    class StaffMentalAttributes : BaseObject
    {
        /// <summary>
        /// Hands the block address and the owning entity straight to BaseObject. The properties
        /// below read them back as Address and Context.
        /// </summary>
        public StaffMentalAttributes(Address a, IGameEntity b)
            : base(a, b)
        {
        }

        /// <summary>
        /// The enum member is cast to int so it can be added to Address as a byte offset. A wrong
        /// member reads or overwrites a neighbouring attribute without any error.
        /// </summary>
        public sbyte Adaptability
        {
            get
            {
                // ScaleDownPositive is the only conversion applied between the stored sbyte and
                // the value returned.
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)ScoutingOffsets.ScoutingDataOffsets.Adaptability));
            }
            set
            {
                // The value is converted with ScaleUp before it is stored. A read right after a
                // write returns the same number only if ScaleUp and ScaleDownPositive invert each
                // other for that value.
                Context.Status.Write(AttributeScaling.ScaleUp(value), Address + (int)ScoutingOffsets.ScoutingDataOffsets.Adaptability);
            }
        }

        public sbyte Determination
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)ScoutingOffsets.ScoutingDataOffsets.Determination));
            }
            set
            {
                Context.Status.Write(AttributeScaling.ScaleUp(value), Address + (int)ScoutingOffsets.ScoutingDataOffsets.Determination);
            }
        }

        /// <summary>
        /// The three Judging properties sit at separate offsets in the same block and use the same
        /// read-scale and scale-write steps, so each can be changed without touching the others.
        /// </summary>
        public sbyte JudgingPlayerAbility
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)ScoutingOffsets.ScoutingDataOffsets.JudgingPlayerAbility));
            }
            set
            {
                Context.Status.Write(AttributeScaling.ScaleUp(value), Address + (int)ScoutingOffsets.ScoutingDataOffsets.JudgingPlayerAbility);
            }
        }

        public sbyte JudgingPlayerPotential
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)ScoutingOffsets.ScoutingDataOffsets.JudgingPlayerPotential));
            }
            set
            {
                Context.Status.Write(AttributeScaling.ScaleUp(value), Address + (int)ScoutingOffsets.ScoutingDataOffsets.JudgingPlayerPotential);
            }
        }

        public sbyte JudgingStaffAbility
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)ScoutingOffsets.ScoutingDataOffsets.JudgingStaffAbility));
            }
            set
            {
                Context.Status.Write(AttributeScaling.ScaleUp(value), Address + (int)ScoutingOffsets.ScoutingDataOffsets.JudgingStaffAbility);
            }
        }

        public sbyte Negotiating
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)ScoutingOffsets.ScoutingDataOffsets.Negotiating));
            }
            set
            {
                Context.Status.Write(AttributeScaling.ScaleUp(value), Address + (int)ScoutingOffsets.ScoutingDataOffsets.Negotiating);
            }
        }

        public sbyte LevelOfDiscipline
        {
            get
            {
                // Like the other attributes, this one is scaled down on read and scaled up on
                // write.
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)ScoutingOffsets.ScoutingDataOffsets.LevelOfDiscipline));
            }
            set
            {
                Context.Status.Write(AttributeScaling.ScaleUp(value), Address + (int)ScoutingOffsets.ScoutingDataOffsets.LevelOfDiscipline);
            }
        }

        public sbyte Motivating
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)ScoutingOffsets.ScoutingDataOffsets.Motivating));
            }
            set
            {
                Context.Status.Write(AttributeScaling.ScaleUp(value), Address + (int)ScoutingOffsets.ScoutingDataOffsets.Motivating);
            }
        }

        public sbyte Physiotherapy
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)ScoutingOffsets.ScoutingDataOffsets.Physiotherapy));
            }
            set
            {
                Context.Status.Write(AttributeScaling.ScaleUp(value), Address + (int)ScoutingOffsets.ScoutingDataOffsets.Physiotherapy);
            }
        }

        /// <summary>
        /// Adding another attribute means adding a member to ScoutingOffsets.ScoutingDataOffsets
        /// and repeating this getter and setter pair.
        /// </summary>
        public sbyte TacticalKnowledge
        {
            get
            {
                return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)ScoutingOffsets.ScoutingDataOffsets.TacticalKnowledge));
            }
            set
            {
                Context.Status.Write(AttributeScaling.ScaleUp(value), Address + (int)ScoutingOffsets.ScoutingDataOffsets.TacticalKnowledge);
            }
        }
    }
}
