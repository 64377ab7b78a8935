/*
 * Wraps a RivalNation relation record at a memory address that points at a national team
 * container; each property reads or writes the stored bytes through the Relation base, and
 * ApplyConversion stamps this type's default values.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;
using System;

namespace Norvatec.Framework.GameObjects.Relations.Countries;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

internal sealed class RivalNationRelation : Relation, IObjectAddress, ILevel, IReason
{
    internal RivalNationRelation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    internal override void ApplyConversion()
    {
        WriteNumberOrReason(0);

        WriteObjectType(ObjectType);
        WriteRelationType(Type);
        WriteLevel(1);
        WritePermanentOrNationalityInfo(1);

        WriteUnknown1(0);
        WriteUnknown2(0xFF);
    }

    internal override RelationType Type => RelationType.RivalNation;

    internal override RelationObjectType ObjectType => RelationObjectType.NationalTeamContainer;

    public Address ObjectAddress { get => ReadObjectAddress(); set => WriteObjectAddress(value); }

    public byte Level { get => ReadLevel(); set => WriteLevel(value); }

    /// <summary>
    /// Reason shares its storage with the number field, so writing it overwrites whatever count
    /// that slot held, and ApplyConversion resets it to 0.
    /// </summary>
    public short Reason
    {
        get => ReadNumberOrReason();
        set => WriteNumberOrReason(value);
    }

    /// <summary>
    /// Returns typeof(RivalClubsReasons) whatever isPerson is, so callers always get that one enum
    /// for interpreting Reason.
    /// </summary>
    public Type GetReasonType(bool isPerson) => typeof(RivalClubsReasons);
}
