/*
 * Wraps a relation record whose object kind is Other and which has no public properties.
 * ApplyConversion is therefore the only member here that changes the record.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons
{
    using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
    using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
    internal sealed class InternationalWithdrawalRelation : Relation
    {
        internal InternationalWithdrawalRelation(Address memoryAddress, IGameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        /// <summary>
        /// Resets every field of the record to this kind's values, as the other relations that
        /// link to nothing do.
        /// </summary>
        internal override void ApplyConversion()
        {
            WriteObjectType(RelationObjectType.Other);
            WriteObjectAddress(new Address(0));
            WriteNumberOrReason(0);
            // Takes the relation type from the Type property rather than a literal, so the written
            // type and the reported type stay the same.
            WriteRelationType(Type);
            WriteLevel(50);
            WritePermanentOrNationalityInfo(byte.MaxValue);
            // Writes the Unknown1 and Unknown2 fields rather than the extra value and flags
            // written by the other kinds in these files.
            WriteUnknown1(0);
            WriteUnknown2(byte.MaxValue);
		}

        internal override RelationType Type
        {
            get
            {
                return RelationType.InternationalWithdrawal;
            }
        }

        internal override RelationObjectType ObjectType
        {
            get
            {
                return RelationObjectType.Other;
            }
        }
    }
}
