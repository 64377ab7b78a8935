/*
 * Defines sealed Relation subclasses, each fixing which sub type a relation reports and which kind
 * of object it targets. The InitializeSubType overrides set base.ObjectType to Club, ClubV2,
 * Country or Person. The ObjectType setters overridden here are all empty, so later assignments
 * leave that choice untouched. Sub types are either constants or decoded from the byte at the
 * SubType offset through Context.Status; where a setter is defined here, it writes the matching
 * code back. Value is kept in a private field in some classes, comes from the base in others, and
 * cannot be set in OtherNationalityRelation.
 */
using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	/// <summary>
	/// The sub type is decoded from the stored byte through PlayerRegistrationType. Only the getter
	/// is overridden here, so the assignment in the second constructor goes to the base setter.
	/// </summary>
	sealed class CompetitionRegistrationRelation : Relation
	{
		internal CompetitionRegistrationRelation(Address a, IGameEntity b) : base(a, b)
		{
		}

		internal CompetitionRegistrationRelation(Address a, RelationSubType b, IGameEntity c) : base(a, c)
		{
			this.SubType = b;
		}

        /// <summary>
        /// Value lives on this instance, not in stored data. It starts at 0, and a new wrapper over
        /// the same Address starts at 0 again.
        /// </summary>
        private byte ABRRelationValue = 0;

		internal override byte Value
		{
            get { return ABRRelationValue; }
            set { ABRRelationValue = value; }
		}

		internal override void InitializeSubType()
		{
			base.ObjectType = RelationObjectType.ClubV2;
		}

		internal override RelationObjectType ObjectType
		{
			get
			{
				return base.ObjectType;
			}
			// Empty setter: assignments are discarded, so reads return whatever InitializeSubType
			// stored through base.ObjectType.
			set
			{
			}
		}

		internal override RelationSubType SubType
		{
			get
			{
				PlayerRegistrationType playerRegistrationType = (PlayerRegistrationType)this.Context.Status.ReadByte(this.Address + FieldOffsets2.RelationOffsets.SubType);
				switch (playerRegistrationType)
				{
				// A stored IneligibleToRegister code is reported as UEFARegistration. Any code not
				// listed yields Unknown.
				case PlayerRegistrationType.IneligibleToRegister:
					return RelationSubType.UEFARegistration;
				case PlayerRegistrationType.SquadRegistration:
					return RelationSubType.SquadRegistration;
				case PlayerRegistrationType.LibertadoresRegistration:
					return RelationSubType.LibertadoresRegistration;
				case PlayerRegistrationType.ClubWorldChampionshipRegistration:
					return RelationSubType.ClubWorldChampionshipRegistration;
				default:
					return RelationSubType.Unknown;
				}
			}
		}
	}

    sealed class DevelopedAtCountryRelation : Relation
    {
        internal DevelopedAtCountryRelation(Address a, IGameEntity b) : base(a, b)
        {
        }

        internal DevelopedAtCountryRelation(Address a, RelationSubType b, IGameEntity c) : base(a, c)
        {
            this.SubType = b;
        }

        internal override void InitializeSubType()
        {
            base.ObjectType = RelationObjectType.Country;
        }

        internal override RelationSubType SubType
        {
            get
            {
                // Only the code 3 is recognized; any other byte reads as Unknown.
                if (this.Context.Status.ReadByte(this.Address + FieldOffsets2.RelationOffsets.SubType) == 3)
                {
                    return RelationSubType.DevelopedAtCountry;
                }
                return RelationSubType.Unknown;
            }
            set
            {
                // Any other sub type is ignored, and the stored byte keeps its old value.
                if (value == RelationSubType.DevelopedAtCountry)
                {
                    this.Context.Status.WriteByte(3, this.Address + FieldOffsets2.RelationOffsets.SubType);
                }
            }
        }

        /// <summary>
        /// Kept only on this object, like the field in CompetitionRegistrationRelation.
        /// </summary>
        private byte ABRRelationValue = 0;

        internal override byte Value
        {
            get { return ABRRelationValue; }
            set { ABRRelationValue = value; }
        }

        internal override RelationObjectType ObjectType
        {
            get
            {
                return base.ObjectType;
            }
            set
            {
            }
        }
    }

    sealed class DislikePersonRelation : Relation, IRelationPermanentHolder
    {
        internal DislikePersonRelation(Address a, IGameEntity b) : base(a, b)
        {
        }

        internal override void InitializeSubType()
        {
            base.ObjectType = RelationObjectType.Person;
        }

        /// <summary>
        /// Backs IRelationPermanentHolder by casting the byte at the Permanent offset to and from
        /// RelationPermanent, with no check that it is a defined member.
        /// </summary>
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

        internal override RelationSubType SubType
        {
            get
            {
                // Fixed sub type regardless of stored data; the empty setter discards assignments.
                return RelationSubType.DeslikesPerson;
            }
            set
            {
            }
        }

        internal override RelationObjectType ObjectType
        {
            get
            {
                return base.ObjectType;
            }
            set
            {
            }
        }
    }


	sealed class DislikesClubRelation : Relation
	{
		internal DislikesClubRelation(Address a, IGameEntity b) : base(a, b)
		{
		}

		internal override void InitializeSubType()
		{
			base.ObjectType = RelationObjectType.Club;
		}

		internal override RelationSubType SubType
		{
			get
			{
				return RelationSubType.DeslikesClub;
			}
			set
			{
			}
		}

		internal override RelationObjectType ObjectType
		{
			get
			{
				return base.ObjectType;
			}
			set
			{
			}
		}
	}

	sealed class FormedAtClubRelation : Relation
	{
		internal FormedAtClubRelation(Address a, IGameEntity b) : base(a, b)
		{
		}

		internal FormedAtClubRelation(Address a, RelationSubType b, IGameEntity c) : base(a, c)
		{
			this.SubType = b;
		}

		internal override void InitializeSubType()
		{
			base.ObjectType = RelationObjectType.Club;
		}

		internal override RelationSubType SubType
		{
			get
			{
				// Codes 1 to 5 map to the five age-window sub types. E.g. a stored 3 reads as
				// FormedAtClub_18_23, and setting that value writes 3, so getter and setter are
				// inverses on these five.
				switch (this.Context.Status.ReadByte(this.Address + FieldOffsets2.RelationOffsets.SubType))
				{
				case 1:
					return RelationSubType.FormedAtClub_15_21;
				case 2:
					return RelationSubType.FormedAtClub_0_21;
				case 3:
					return RelationSubType.FormedAtClub_18_23;
				case 4:
					return RelationSubType.FormedAtClub_0_17;
				case 5:
					return RelationSubType.FormedAtClub_15_21_IgnoreLoans;
				default:
					return RelationSubType.Unknown;
				}
			}
			set
			{
				// Sub types outside these five match no branch and leave the byte unchanged.
				if (value == RelationSubType.FormedAtClub_15_21)
				{
					this.Context.Status.WriteByte(1, this.Address + FieldOffsets2.RelationOffsets.SubType);
					return;
				}
				if (value == RelationSubType.FormedAtClub_0_21)
				{
					this.Context.Status.WriteByte(2, this.Address + FieldOffsets2.RelationOffsets.SubType);
					return;
				}
				if (value == RelationSubType.FormedAtClub_18_23)
				{
					this.Context.Status.WriteByte(3, this.Address + FieldOffsets2.RelationOffsets.SubType);
					return;
				}
				if (value == RelationSubType.FormedAtClub_0_17)
				{
					this.Context.Status.WriteByte(4, this.Address + FieldOffsets2.RelationOffsets.SubType);
					return;
				}
				if (value == RelationSubType.FormedAtClub_15_21_IgnoreLoans)
				{
					this.Context.Status.WriteByte(5, this.Address + FieldOffsets2.RelationOffsets.SubType);
				}
			}
		}

		private byte ABRRelationValue = 0;

		internal override byte Value
		{
			get { return ABRRelationValue; }
			set { ABRRelationValue = value; }
		}

		internal override RelationObjectType ObjectType
		{
			get
			{
				return base.ObjectType;
			}
			set
			{
			}
		}
	}

	sealed class FormedAtCountryRelation : Relation
	{
		internal FormedAtCountryRelation(Address a, IGameEntity b) : base(a, b)
		{
		}

		internal FormedAtCountryRelation(Address a, RelationSubType b, IGameEntity c) : base(a, c)
		{
			this.SubType = b;
		}

		internal override void InitializeSubType()
		{
			base.ObjectType = RelationObjectType.Country;
		}

		internal override RelationSubType SubType
		{
			get
			{
				// Uses the same codes 1 to 3 as the first three club windows. Codes 4 and 5 read
				// as Unknown here.
				switch (this.Context.Status.ReadByte(this.Address + FieldOffsets2.RelationOffsets.SubType))
				{
				case 1:
					return RelationSubType.FormedAtCountry_15_21;
				case 2:
					return RelationSubType.FormedAtCountry_0_21;
				case 3:
					return RelationSubType.FormedAtCountry_18_23;
				default:
					return RelationSubType.Unknown;
				}
			}
			set
			{
				if (value == RelationSubType.FormedAtCountry_15_21)
				{
					this.Context.Status.WriteByte(1, this.Address + FieldOffsets2.RelationOffsets.SubType);
					return;
				}
				if (value == RelationSubType.FormedAtCountry_0_21)
				{
					this.Context.Status.WriteByte(2, this.Address + FieldOffsets2.RelationOffsets.SubType);
					return;
				}
				if (value == RelationSubType.FormedAtCountry_18_23)
				{
					this.Context.Status.WriteByte(3, this.Address + FieldOffsets2.RelationOffsets.SubType);
				}
			}
		}

		private byte ABRRelationValue = 0;

		internal override byte Value
		{
			get { return ABRRelationValue; }
			set { ABRRelationValue = value; }
		}

		internal override RelationObjectType ObjectType
		{
			get
			{
				return base.ObjectType;
			}
			set
			{
			}
		}
	}

	/// <summary>
	/// Value is not overridden, so it comes from the base class, unlike the relations that keep it
	/// in a field.
	/// </summary>
	sealed class GamesPlayedRelation : Relation
	{
		internal GamesPlayedRelation(Address a, IGameEntity b) : base(a, b)
		{
		}

		internal override void InitializeSubType()
		{
			base.ObjectType = RelationObjectType.Club;
		}

		internal override RelationSubType SubType
		{
			get
			{
				return RelationSubType.GamesPlayed;
			}
			set
			{
			}
		}

		internal override RelationObjectType ObjectType
		{
			get
			{
				return base.ObjectType;
			}
			set
			{
			}
		}
	}

	/// <summary>
	/// There is no InitializeSubType override, so ObjectType is whatever the base holds. The empty
	/// ObjectAddress setter also discards assignments, so the target address is the one the base
	/// reports.
	/// </summary>
	sealed class InternationalWithdrawalRelation : Relation
	{
		internal InternationalWithdrawalRelation(Address a, IGameEntity b) : base(a, b)
		{
		}

		internal override RelationSubType SubType
		{
			get
			{
				return RelationSubType.InternationalWithdrawal;
			}
			set
			{
			}
		}

		private byte ABRRelationValue = 0;

		internal override byte Value
		{
			get { return ABRRelationValue; }
			set { ABRRelationValue = value; }
		}

		internal override RelationObjectType ObjectType
		{
			get
			{
				return base.ObjectType;
			}
			set
			{
			}
		}

		internal override Address ObjectAddress
		{
			get
			{
				return base.ObjectAddress;
			}
			set
			{
			}
		}
	}

	sealed class LikesClubRelation : Relation, IReasonProvider
	{
		internal LikesClubRelation(Address a, IGameEntity b) : base(a, b)
		{
		}

		internal override void InitializeSubType()
		{
			base.ObjectType = RelationObjectType.Club;
			// Unlike most InitializeSubType overrides here, this one also writes stored data by
			// resetting the Reason byte to 0.
			this.Reason = 0;
		}

		internal override RelationSubType SubType
		{
			get
			{
				return RelationSubType.LikesClub;
			}
			set
			{
			}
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
        internal override RelationObjectType ObjectType
        {
            get
            {
                return base.ObjectType;
            }
            set
            {
            }
        }

        /// <summary>
        /// Ignores its flag and always names RelationLikesClubReason as the type for Reason.
        /// </summary>
        public Type GetReasonType(bool a)
        {
            return typeof(RelationLikesClubReason);
        }
    }


	sealed class OtherNationalityRelation : Relation
	{
        internal OtherNationalityRelation(Address a, IGameEntity b) : base(a, b)
		{
		}

		internal override void InitializeSubType()
		{
			base.ObjectType = RelationObjectType.Country;
			// Also writes a fixed byte at the Permanent offset on initialization, though this
			// class exposes no Permanent property.
			this.Context.Status.WriteByte(80, this.Address + FieldOffsets2.RelationOffsets.Permanent);
		}

		internal override RelationSubType SubType
		{
            get
            {
                return RelationSubType.OtherNationality;
            }
            set
			{
			}
		}

		internal override RelationObjectType ObjectType
		{
			get
			{
				return base.ObjectType;
			}
			set
			{
			}
		}

		/// <summary>
		/// Reads fall through to the base and the empty setter discards writes, so Value cannot be
		/// changed through this class.
		/// </summary>
		internal override byte Value
		{
			get { return base.Value; }
			set { }
		}
	}

	sealed class PlayedUEFAGameRelation : Relation
	{
        internal PlayedUEFAGameRelation(Address a, IGameEntity b) : base(a, b)
		{
		}

		internal override void InitializeSubType()
		{
			// Targets ClubV2 objects, as CompetitionRegistrationRelation does.
			base.ObjectType = RelationObjectType.ClubV2;
		}

		internal override RelationSubType SubType
		{
			get
			{
                return RelationSubType.PlayedUEFAGame;
            }
            set
			{
			}
		}

		internal override RelationObjectType ObjectType
		{
			get
			{
				return base.ObjectType;
			}
			set
			{
			}
		}
	}
}
