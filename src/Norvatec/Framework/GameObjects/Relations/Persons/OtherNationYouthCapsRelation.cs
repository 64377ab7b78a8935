/*
 * Wraps an OtherNationYouthCaps relation record aimed at a country, mapping Caps onto the level
 * byte and Goals onto the permanent-or-nationality byte; ApplyConversion writes defaults of one
 * cap and no goals and keeps whatever object address is already stored.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

internal sealed class OtherNationYouthCapsRelation : Relation, IObjectAddress, ICapsAndGoals
{
    internal OtherNationYouthCapsRelation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    internal override void ApplyConversion()
    {
        WriteNumberOrReason(0);
        WriteObjectType(ObjectType);
        WriteRelationType(Type);
        WriteLevel(1);
        WritePermanentOrNationalityInfo((byte)0);

        WriteUnknown1(0);
        WriteUnknown2(byte.MaxValue);
    }

    internal override RelationType Type => RelationType.OtherNationYouthCaps;

    internal override RelationObjectType ObjectType => RelationObjectType.Country;

    public Address ObjectAddress { get => ReadObjectAddress(); set => WriteObjectAddress(value); }

    public sbyte Caps
    {
        get => (sbyte)ReadLevel();
        set => WriteLevel((byte)value);
    }

    /// <summary>
    /// Goals round-trips through an unchecked byte cast, so any sbyte from -128 to 127 stores and
    /// reads back unchanged; for example -3 is held as 253.
    /// </summary>
    public sbyte Goals
    {
        get => (sbyte)ReadPermanentOrNationalityInfo();
        set => WritePermanentOrNationalityInfo((byte)value);
    }

}
