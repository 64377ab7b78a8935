/*
 * Treats a relation record as a country-linked count. The object address names the country, and
 * the number-or-reason field carries the count through NumberOf. ApplyConversion resets the header
 * fields, including that count, before the properties are used.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons
{
    using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
    using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
    internal sealed class GamesPlayedInDivisionLevelRelation : Relation, IRelationWithObjectAddress, IRelationWithNumberOf
    {
        internal GamesPlayedInDivisionLevelRelation(Address memoryAddress, IGameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        /// <summary>
        /// Zeroes both the count and the level, unlike the "formed at" kinds, which start at level
        /// 1. The object address is not written.
        /// </summary>
        internal override void ApplyConversion()
        {
            WriteNumberOrReason(0);
            WriteObjectType(RelationObjectType.Country);
            WriteRelationType(RelationType.GamesPlayedInDivisionLevel);
            WriteLevel(0);
            WritePermanentOrNationalityInfo((byte)255);
            WriteExtraValue(0);
            WriteExtraFlags(255);
        }

        internal override RelationType Type
        {
            get
            {
                return RelationType.GamesPlayedInDivisionLevel;
            }
        }

        internal override RelationObjectType ObjectType
        {
            get
            {
                return RelationObjectType.Country;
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
        /// Reads and writes the shared number-or-reason field as a signed 16-bit value with no
        /// range check in this class, so a negative count is passed on as given.
        /// </summary>
        public short NumberOf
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
    }
}
