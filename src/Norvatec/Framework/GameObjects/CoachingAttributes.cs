/*
 * Gives read and write access to a block of signed-byte coaching attributes in game memory. Each
 * property finds its byte by adding a ScoutingDataOffsets member to the base Address and reads it
 * through Context.Status, passing the result through AttributeScaling.ScaleDownPositive; each
 * setter runs the value through AttributeScaling.ScaleUp before writing that same byte. The
 * properties share nothing but the base address and the memory context, so they can be used in any
 * order, and every access goes straight to memory.
 */
namespace Norvatec.Framework.GameObjects
{
	using System;
	using Norvatec.Framework;
	using Norvatec.Framework.IO;

	using Newtonsoft.Json;

	internal class CoachingAttributes : BaseObject
	{
		public CoachingAttributes(Address address, IGameEntity runtime)
			: base(address, runtime)
		{
		}

		/// <summary>
		/// Every attribute below follows this pattern: the byte at Address plus its own offset,
		/// scaled by AttributeScaling on the way in and out, with only the offset enum member
		/// differing between properties.
		/// </summary>
		public SByte Attacking
		{
			// The getter and setter use separate helpers, so reading back a value just written
			// returns ScaleDownPositive(ScaleUp(value)), which need not equal the number that was
			// set.
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Attacking)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Attacking); }
		}
		public SByte Defending
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Defending)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Defending); }
		}

		/// <summary>
		/// Fitness and the goalkeeping attributes sit at their own ScoutingDataOffsets members;
		/// changing an offset in the schema changes which byte the property touches, with no change
		/// needed here.
		/// </summary>
		public SByte Fitness
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Fitness)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Fitness); }
		}
		public SByte GKDistribution
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.GKDistribution)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.GKDistribution); }
		}
		public SByte GKHandling
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.GKHandling)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.GKHandling); }
		}
		public SByte GKShotStopping
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.GKShotStopping)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.GKShotStopping); }
		}
		public SByte Mental
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Mental)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Mental); }
		}
		/// <summary>
		/// Player is an attribute byte like the others, not a reference to a player record; it
		/// returns an SByte from the same offset block.
		/// </summary>
		public SByte Player
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Player)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Player); }
		}
		public SByte Tactical
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Tactical)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Tactical); }
		}
		public SByte Technical
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Technical)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Technical); }
		}

		/// <summary>
		/// ManManagement, SetPieces, WorkingWithYoungsters, DirtinessAllowance and Versatility
		/// extend the same block, and each setter writes a single byte, so no neighbouring
		/// attribute is affected.
		/// </summary>
		public SByte ManManagement
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.ManManagement)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.ManManagement); }
		}

		public SByte SetPieces
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.SetPieces)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.SetPieces); }
		}

		/// <summary>
		/// Like the other attributes, this one is scaled down on read and scaled up on write.
		/// </summary>
		public SByte WorkingWithYoungsters
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.WorkingWithYoungsters)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.WorkingWithYoungsters); }
		}

		public SByte DirtinessAllowance
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.DirtinessAllowance)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.DirtinessAllowance); }
		}


		/// <summary>
		/// The setters do no range check of their own; any limit on the stored byte comes only from
		/// what AttributeScaling.ScaleUp returns and from the SByte type.
		/// </summary>
		public SByte Versatility
		{
			get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Versatility)); }
			set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)Schema.ScoutingOffsets.ScoutingDataOffsets.Versatility); }
		}
	}
}
