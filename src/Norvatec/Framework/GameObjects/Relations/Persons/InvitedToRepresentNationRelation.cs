/*
 * Views a relation record as a country-linked invitation. ApplyConversion writes this kind's
 * starting header values, and ObjectAddress reads or writes the target country through the base
 * Relation helpers. No other field of the record is exposed, so everything apart from the address
 * changes only through conversion.
 */
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons
{
    using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
    using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
    internal sealed class InvitedToRepresentNationRelation : Relation, IRelationWithObjectAddress
    {
        internal InvitedToRepresentNationRelation(Address memoryAddress, IGameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        internal override void ApplyConversion()
        {
            // Starts the number-or-reason field at 19, where the other kinds here start it at 0 or
            // 1. No property of this class reads or sets that field afterwards.
            WriteNumberOrReason(19);
            WriteObjectType(RelationObjectType.Country);
            WriteRelationType(RelationType.InvitedToRepresentNation);
            WriteLevel(0);
	        WritePermanentOrNationalityInfo((byte) 255);
            WriteExtraValue(0);
            WriteExtraFlags(255);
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

        internal override RelationType Type
        {
            get
            {
                return RelationType.InvitedToRepresentNation;
            }
        }

        internal override RelationObjectType ObjectType
        {
            get
            {
                return RelationObjectType.Country;
            }
        }
    }
}
