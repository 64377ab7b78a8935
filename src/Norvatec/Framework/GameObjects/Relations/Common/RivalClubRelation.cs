using System;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Common;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

/// <summary>
/// Links to a rival club, with a rivalry level and a reason code in the number-or-reason field.
/// </summary>
internal sealed class RivalClubRelation : Relation, IObjectAddress, ILevel, IReason
{
    internal RivalClubRelation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    /// <summary>
    /// Reset gives level 1 and no reason. The rival's address is kept.
    /// </summary>
    internal override void ApplyConversion() => WriteDefaults(1);

    internal override RelationType Type => RelationType.RivalClub;

    internal override RelationObjectType ObjectType => RelationObjectType.Club;

    public Address ObjectAddress { get => ReadObjectAddress(); set => WriteObjectAddress(value); }

    public byte Level { get => ReadLevel(); set => WriteLevel(value); }

    public short Reason { get => ReadNumberOrReason(); set => WriteNumberOrReason(value); }

    public Type GetReasonType(bool isPerson) => typeof(RivalClubsReasons);
}
