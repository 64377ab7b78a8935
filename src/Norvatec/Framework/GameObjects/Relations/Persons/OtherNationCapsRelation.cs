/*
 * Wraps an OtherNationCaps relation record that points at a country and reuses two generic byte
 * slots as counters: Caps lives in the level byte and Goals in the permanent-or-nationality byte.
 * ApplyConversion stamps the defaults, starting Caps at 1 and Goals at 0.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

internal sealed class OtherNationCapsRelation : Relation, IObjectAddress, ICapsAndGoals
{
    internal OtherNationCapsRelation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    internal override void ApplyConversion()
    {
        WriteNumberOrReason(0);
        WriteObjectType(ObjectType);
        WriteRelationType(Type);
        WriteLevel(1);
        WritePermanentOrNationalityInfo(0);

        WriteUnknown1(0);
        WriteUnknown2(byte.MaxValue);
    }

    internal override RelationType Type => RelationType.OtherNationCaps;

    internal override RelationObjectType ObjectType => RelationObjectType.Country;

    public Address ObjectAddress { get => ReadObjectAddress(); set => WriteObjectAddress(value); }

    /// <summary>
    /// The unsigned byte is reinterpreted as sbyte, so a stored 200 reads as -56 and writing -1
    /// stores 255.
    /// </summary>
    public sbyte Caps
    {
        get => (sbyte)ReadLevel();
        set => WriteLevel((byte)value);
    }

    public sbyte Goals
    {
        get => (sbyte)ReadPermanentOrNationalityInfo();
        set => WritePermanentOrNationalityInfo((byte)value);
    }

}
