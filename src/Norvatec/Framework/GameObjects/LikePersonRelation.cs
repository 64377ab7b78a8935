using System;
using Norvatec.Framework.GameObjects.Relations;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	sealed class LikePersonRelation : Relation, IRelationPermanentHolder, IReasonProvider, IObjectAddress, ILevel, IReason
	{
		internal LikePersonRelation(Address a, IGameEntity b) : base(a, b)
		{
		}

		internal override void InitializeSubType()
		{
			base.ObjectType = RelationObjectType.Person;
			// Clears any stale reason byte already in memory when the relation is initialised.
			this.Reason = 0;
		}

		public RelationPermanent Permanent
		{
			get
			{
				return (RelationPermanent)this.Context.Status.ReadByte(this.Address + FieldOffsets2.RelationOffsets.Permanent);
			}
			set
			{
				this.Context.Status.WriteByte((byte)value, this.Address + FieldOffsets2.RelationOffsets.Permanent);
			}
		}

		public Type GetReasonType(bool a)
		{
			// True selects the person reasons and false the club reasons. Callers must pass the
			// flag that matches who holds the relation.
			return (!a) ? typeof(RelationClubLikesPersonReasons) : typeof(RelationLikesPersonReasons);
		}

        public byte Reason
        {
            get
            {
                return this.Context.Status.ReadByte(this.Address + FieldOffsets2.RelationOffsets.Reason);
            }
            set
            {
                this.Context.Status.WriteByte(value, this.Address + FieldOffsets2.RelationOffsets.Reason);
            }
        }

        internal override RelationSubType SubType
        {
			get
			{
				return RelationSubType.LikesPerson;
			}
			set
			{
			}
		}

		internal override RelationObjectType ObjectType
		{
			get
			{
				return RelationObjectType.Person;
			}
			set
			{
			}
		}

		/// <summary>
		/// Reset gives level 1, no reason and Permanent 0. The liked person's address is kept.
		/// </summary>
		internal override void ApplyConversion() => WriteDefaults(0);

		internal override RelationType Type => RelationType.LikesPerson;

		Address IObjectAddress.ObjectAddress { get => ObjectAddress; set => ObjectAddress = value; }

		public byte Level { get => ReadLevel(); set => WriteLevel(value); }

		short IReason.Reason { get => ReadNumberOrReason(); set => WriteNumberOrReason(value); }
	}
}
