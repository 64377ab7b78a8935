using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	/// <summary>
	/// A coach's fourteen tactical preferences, one byte each, at the offsets of
	/// FieldOffsets2.CoachTacticsOffsets from the staff record.
	/// </summary>
	internal class CoachTacticalAttributes : BaseObject
	{
		public CoachTacticalAttributes(Address a, IGameEntity b)
			: base(a, b)
		{
		}

		public byte Attacking
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.Attacking);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.Attacking);
		}

		public byte Depth
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.Depth);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.Depth);
		}

		public byte Directness
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.Directness);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.Directness);
		}

		public byte Flamboyancy
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.Flamboyancy);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.Flamboyancy);
		}

		public byte Flexibility
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.Flexibility);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.Flexibility);
		}

		public byte FreeRoles
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.FreeRoles);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.FreeRoles);
		}

		public byte Marking
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.Marking);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.Marking);
		}

		public byte OffSide
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.OffSide);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.OffSide);
		}

		public byte Pressing
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.Pressing);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.Pressing);
		}

		public byte SittingBack
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.SittingBack);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.SittingBack);
		}

		public byte Tempo
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.Tempo);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.Tempo);
		}

		public byte UseOfPlaymaker
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.UseOfPlaymaker);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.UseOfPlaymaker);
		}

		public byte UseOfSubstitutions
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.UseOfSubstitutions);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.UseOfSubstitutions);
		}

		public byte Width
		{
			get => Context.Status.ReadByte(Address + FieldOffsets2.CoachTacticsOffsets.Width);
			set => Context.Status.WriteByte(value, Address + FieldOffsets2.CoachTacticsOffsets.Width);
		}
	}
}
