/*
 * Wraps a relation record at a memory address, typed DeslikesPerson with a person as its object;
 * the properties read and write the stored bytes through the Relation base, and ApplyConversion
 * stamps this type's default values.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Common;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

internal sealed class DislikePersonRelation : Relation, IObjectAddress, ILevel, IPermanent
{
    internal DislikePersonRelation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    internal override void ApplyConversion()
    {
        // ObjectAddress is not written here, so whatever target is already stored stays in place
        // through the conversion.
        WriteNumberOrReason(0);

        WriteObjectType(ObjectType);
        WriteRelationType(Type);
        WriteLevel(1);
        WritePermanentOrNationalityInfo(0);

        WriteUnknown1(0);
        WriteUnknown2(0xFF);
    }

    internal override RelationType Type => RelationType.DeslikesPerson;

    internal override RelationObjectType ObjectType => RelationObjectType.Person;

    public Address ObjectAddress { get => ReadObjectAddress(); set => WriteObjectAddress(value); }

    public byte Level { get => ReadLevel(); set => WriteLevel(value); }

    /// <summary>
    /// The raw byte is cast straight to RelationPermanent and back, so a stored value with no
    /// matching enum member still reads without error.
    /// </summary>
    public RelationPermanent Permanent { get => (RelationPermanent)ReadPermanentOrNationalityInfo(); set => WritePermanentOrNationalityInfo((byte)value); }
}
