using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Class representing some of the most important attributes of a player (like Pace, Stamina, Strength, etc.).
    /// </summary>
    internal class PhysicalAttributes : BaseObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PhysicalAttributes"/> class.
        /// </summary>
        /// <param name="address">The address of the current object to be initiated.</param>
        /// <param name="context">The game context.</param>
        public PhysicalAttributes(Address address, IGameEntity context) : base(address, context) { }

        #region Gets and Sets

        /// <summary>
        /// Gets or sets the acceleration attribute value.
        /// </summary>
        public sbyte Acceleration
        {
            // Memory holds these attributes in scaled form. The getter converts the stored byte
            // through AttributeScaling.ScaleDownPositive, so callers work in the displayed scale.
            // The offset enum is cast to int because the Address arithmetic here takes an integer
            // offset.
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Acceleration));
            // The setter expects a displayed-scale value and converts it with
            // AttributeScaling.ScaleUp before writing. A byte already in stored form would be
            // scaled a second time. This class does no range check of its own.
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Acceleration);
        }

        /// <summary>
        /// Gets or sets the agility attribute value.
        /// </summary>
        public sbyte Agility
        {
            // Every property in this class uses the same pair: ScaleDownPositive on read and
            // ScaleUp on write. A new attribute added here needs both, or its reads and writes
            // will disagree in scale.
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Agility));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Agility);
        }

        /// <summary>
        /// Gets or sets the balance attribute value.
        /// </summary>
        public sbyte Balance
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Balance));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Balance);
        }

        /// <summary>
        /// Gets or sets the jumping attribute value.
        /// </summary>
        public sbyte Jumping
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Jumping));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Jumping);
        }

        /// <summary>
        /// Gets or sets the left foot attribute value.
        /// </summary>
        public sbyte LeftFoot
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.LeftFoot));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.LeftFoot);
        }

        /// <summary>
        /// Gets or sets the natural fitness attribute value.
        /// </summary>
        public sbyte NaturalFitness
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.NaturalFitness));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.NaturalFitness);
        }

        /// <summary>
        /// Gets or sets the pace attribute value.
        /// </summary>
        public sbyte Pace
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Pace));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Pace);
        }

        /// <summary>
        /// Gets or sets the right foot attribute value.
        /// </summary>
        public sbyte RightFoot
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.RightFoot));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.RightFoot);
        }

        /// <summary>
        /// Gets or sets the stamina attribute value.
        /// </summary>
        public sbyte Stamina
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Stamina));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Stamina);
        }

        /// <summary>
        /// Gets or sets the strength attribute value.
        /// </summary>
        public sbyte Strength
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Strength));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerAttributesOffsets.Attributes.Strength);
        }

        #endregion
    }
}
