using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Class representing the personality attributes of a Player.
    /// </summary>
    internal class PersonalityAttributes : BaseObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PersonalityAttributes"/> class.
        /// </summary>
        /// <param name="address">The address of the current object to be initiated.</param>
        /// <param name="context">The game context.</param>
        public PersonalityAttributes(Address address, IGameEntity context) : base(address, context) { }

        #region Gets and Sets

        /// <summary>
        /// Gets or sets the adaptability attribute value.
        /// </summary>
        public sbyte Adaptability
        {
            // Unlike PhysicalAttributes, personality values go through no AttributeScaling. The
            // signed byte in memory is returned as it is, so values here are in the stored scale.
            get => Context.Status.ReadSByte(Address + (int)FieldOffsets2.PersonalityOffsets.Adaptability);
            // The value is written unchanged with no range check, so any sbyte from -128 to 127
            // reaches memory. Every property in this class follows the same raw pattern, so pass
            // stored-scale values, never scaled ones.
            set => Context.Status.WriteSByte(value, Address + (int)FieldOffsets2.PersonalityOffsets.Adaptability);
        }

        /// <summary>
        /// Gets or sets the ambition attribute value.
        /// </summary>
        public sbyte Ambition
        {
            get => Context.Status.ReadSByte(Address + (int)FieldOffsets2.PersonalityOffsets.Ambition);
            set => Context.Status.WriteSByte(value, Address + (int)FieldOffsets2.PersonalityOffsets.Ambition);
        }

        /// <summary>
        /// Gets or sets the loyalty attribute value.
        /// </summary>
        public sbyte Loyalty
        {
            get => Context.Status.ReadSByte(Address + (int)FieldOffsets2.PersonalityOffsets.Loyalty);
            set => Context.Status.WriteSByte(value, Address + (int)FieldOffsets2.PersonalityOffsets.Loyalty);
        }

        /// <summary>
        /// Gets or sets the pressure attribute value.
        /// </summary>
        public sbyte Pressure
        {
            get => Context.Status.ReadSByte(Address + (int)FieldOffsets2.PersonalityOffsets.Pressure);
            set => Context.Status.WriteSByte(value, Address + (int)FieldOffsets2.PersonalityOffsets.Pressure);
        }

        /// <summary>
        /// Gets or sets the professional attribute value.
        /// </summary>
        public sbyte Professional
        {
            get => Context.Status.ReadSByte(Address + (int)FieldOffsets2.PersonalityOffsets.Professional);
            set => Context.Status.WriteSByte(value, Address + (int)FieldOffsets2.PersonalityOffsets.Professional);
        }

        /// <summary>
        /// Gets or sets the sportsmanship attribute value.
        /// </summary>
        public sbyte Sportsmanship
        {
            get => Context.Status.ReadSByte(Address + (int)FieldOffsets2.PersonalityOffsets.Sportsmanship);
            set => Context.Status.WriteSByte(value, Address + (int)FieldOffsets2.PersonalityOffsets.Sportsmanship);
        }

        /// <summary>
        /// Gets or sets the temperament attribute value.
        /// </summary>
        public sbyte Temperament
        {
            get => Context.Status.ReadSByte(Address + (int)FieldOffsets2.PersonalityOffsets.Temperament);
            set => Context.Status.WriteSByte(value, Address + (int)FieldOffsets2.PersonalityOffsets.Temperament);
        }

        /// <summary>
        /// Gets or sets the controversy attribute value.
        /// </summary>
        public sbyte Controversy
        {
            get => Context.Status.ReadSByte(Address + (int)FieldOffsets2.PersonalityOffsets.Controversy);
            set => Context.Status.WriteSByte(value, Address + (int)FieldOffsets2.PersonalityOffsets.Controversy);
        }

        #endregion
    }
}
