/*
 * Views a relation record as a country-linked extra nationality. ApplyConversion writes the
 * starting values. ObjectAddress selects the country, and NationalityInfo reinterprets the
 * permanent-or-nationality byte as an enum. Both properties go straight through the base Relation
 * read and write helpers.
 */
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons
{
    using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
    using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
    internal sealed class OtherNationalityRelation : Relation, IRelationWithObjectAddress, IHaveNationalityInfo
    {
        internal OtherNationalityRelation(Address memoryAddress, IGameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        internal override void ApplyConversion()
        {
            WriteNumberOrReason(0);
            WriteObjectType(RelationObjectType.Country);
            WriteRelationType(RelationType.OtherNationality);
            // Starts the level at 100, the highest starting level among these kinds.
            WriteLevel(100);
            // NationalityInfo reads this byte, so a newly converted record reports
            // (NationalityInfo)80.
            WritePermanentOrNationalityInfo((byte)80);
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

        public NationalityInfo NationalityInfo
        {
            get
            {
                // Casts the stored byte straight to the enum with no IsDefined check, unlike
                // Period in the "formed at" relations, so any byte value comes back as an enum
                // value.
                return (NationalityInfo)ReadPermanentOrNationalityInfo();
            }

            set
            {
                // Writes the enum cast to byte with no validation, so an undefined value reaches
                // memory unchanged.
                WritePermanentOrNationalityInfo((byte)value);
            }
        }

        internal override RelationType Type
        {
            get
            {
                return RelationType.OtherNationality;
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
