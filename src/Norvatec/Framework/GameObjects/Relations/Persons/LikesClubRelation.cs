/*
 * Views a relation record as a club-linked liking with three editable fields: the target object, a
 * level and a reason. The reason lives in the shared number-or-reason field. GetReasonType names
 * the enum type used to interpret that field. ApplyConversion writes the starting values before
 * the properties are used.
 */
using System;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons
{
    using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
    using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
    internal sealed class LikesClubRelation : Relation, IRelationWithObjectAddress, IRelationWithLevel, IRelationWithReason
    {
        internal LikesClubRelation(Address memoryAddress, IGameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        /// <summary>
        /// Starts the reason at 1 and writes 79 into the permanent-or-nationality byte. No other
        /// kind in these files uses those starting values.
        /// </summary>
        internal override void ApplyConversion()
        {
            WriteNumberOrReason(1);
            WriteObjectType(RelationObjectType.Club);
            WriteRelationType(RelationType.LikesClub);
            WriteLevel(1);
            WritePermanentOrNationalityInfo((byte)79);
            WriteExtraValue(0);
            WriteExtraFlags(255);
        }

        internal override RelationType Type
        {
            get
            {
                return RelationType.LikesClub;
            }
        }

        public Address ObjectAddress
        {
            get
            {
                return ReadObjectAddress();
            }

            set
            {
                WriteObjectAddress(value);
            }
        }

        /// <summary>
        /// Passes the level byte through unchanged, with no range check in this class.
        /// </summary>
        public byte Level
        {
            get
            {
                return ReadLevel();
            }

            set
            {
                WriteLevel(value);
            }
        }

        /// <summary>
        /// Passes the number-or-reason field through as a short, with no check that it is a member
        /// of the type GetReasonType returns.
        /// </summary>
        public short Reason
        {
            get
            {
                return ReadNumberOrReason();
            }

            set
            {
                WriteNumberOrReason(value);
            }
        }

        /// <summary>
        /// Ignores isPerson and returns typeof(PersonLikesClubReason) for both true and false.
        /// </summary>
        public Type GetReasonType(bool isPerson)
        {
            return typeof(PersonLikesClubReason);
        }

        internal override RelationObjectType ObjectType
        {
            get
            {
                return RelationObjectType.Club;
            }
        }
    }
}
