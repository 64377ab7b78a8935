/*
 * Wraps a TrainingHappiness relation record with object type Other, exposing only a signed level;
 * ApplyConversion clears the address and reason, zeroes the level and writes its own defaults,
 * including 3 in the first unknown slot.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

internal sealed class TrainingHappinessRelation : Relation, ISignedLevel
{
    internal TrainingHappinessRelation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    internal override void ApplyConversion()
    {
        WriteObjectAddress((Address)0);
        WriteNumberOrReason(0);

        WriteObjectType(ObjectType);
        WriteRelationType(Type);
        WriteLevel(0);
        WritePermanentOrNationalityInfo(0);

        WriteUnknown1(3);
        WriteUnknown2(255);
    }

    internal override RelationType Type => RelationType.TrainingHappiness;

    internal override RelationObjectType ObjectType => RelationObjectType.Other;

    /// <summary>
    /// The level byte is read as sbyte, so a stored 250 reads as -6 and writing -6 stores 250.
    /// </summary>
    public sbyte Level { get => (sbyte)ReadLevel(); set => WriteLevel((byte)value); }
}
