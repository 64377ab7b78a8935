using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Live view of a player's technical attributes, in the same attribute block as his mental and
    /// goalkeeping ones (PlayerLayout.Attributes) and on the same scale: read through
    /// ScaleDownPositive, written through ScaleUp.
    /// </summary>
    internal class TechnicalAttributes : BaseObject
    {
        public TechnicalAttributes(Address address, IGameEntity context) : base(address, context) { }

        public sbyte Corners
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Corners));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Corners);
        }

        public sbyte Crossing
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Crossing));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Crossing);
        }

        public sbyte Dribbling
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Dribbling));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Dribbling);
        }

        public sbyte Finishing
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Finishing));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Finishing);
        }

        public sbyte FirstTouch
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.FirstTouch));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.FirstTouch);
        }

        public sbyte Freekicks
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Freekicks));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Freekicks);
        }

        public sbyte Heading
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Heading));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Heading);
        }

        public sbyte LongShots
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.LongShots));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.LongShots);
        }

        public sbyte Longthrows
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Longthrows));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Longthrows);
        }

        public sbyte Marking
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Marking));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Marking);
        }

        public sbyte Passing
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Passing));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Passing);
        }

        public sbyte PenaltyTaking
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.PenaltyTaking));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.PenaltyTaking);
        }

        public sbyte Tackling
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Tackling));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Tackling);
        }

        public sbyte Technique
        {
            get => AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.PlayerLayout.Attributes.Technique));
            set => Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.PlayerLayout.Attributes.Technique);
        }
    }
}
