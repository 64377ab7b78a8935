/*
 * Wraps a RetiredFromInternationalFootball relation record with object type Other and no public
 * accessors, so its only behaviour is ApplyConversion writing fixed values.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

internal sealed class RetiredFromInternationalFootballRelation : Relation
{
    internal RetiredFromInternationalFootballRelation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    internal override void ApplyConversion()
    {
        // This type exposes no ObjectAddress, so the conversion sets the address to 0 itself
        // rather than leaving it to a caller.
        WriteObjectAddress((Address)0);
        WriteNumberOrReason(0);

        WriteObjectType(ObjectType);
        WriteRelationType(Type);
        WriteLevel(100);
        WritePermanentOrNationalityInfo(byte.MaxValue);
        WriteUnknown1(0);
        WriteUnknown2(byte.MaxValue);
    }

    internal override RelationType Type => RelationType.RetiredFromInternationalFootball;

    internal override RelationObjectType ObjectType => RelationObjectType.Other;

}
