using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Live view of a player's hidden attributes, in the same attribute block as his mental and
    /// goalkeeping ones (PlayerLayout.Attributes) and on the same scale: read through
    /// ScaleDownPositive, written through ScaleUp.
    /// </summary>
    internal class HiddenAttributes : BaseObject
    {
        public HiddenAttributes(Address address, IGameEntity context) : base(address, context) { }

        public sbyte Consistency
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Consistency));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Consistency);
        }

        public sbyte Dirtiness
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Dirtiness));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Dirtiness);
        }

        public sbyte ImportantMatches
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.ImportantMatches));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.ImportantMatches);
        }

        public sbyte InjuryProness
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.InjuryProness));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.InjuryProness);
        }

        public sbyte Versatility
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Versatility));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Versatility);
        }
    }
}
