using System;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Common;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

/// <summary>
/// Links to a liked person: a level, a permanence flag in the permanent-or-nationality byte and a
/// reason code in the number-or-reason field.
/// </summary>
internal sealed class LikePersonRelation : Relation, IObjectAddress, ILevel, IPermanent, IReason
{
    internal LikePersonRelation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    /// <summary>
    /// Reset gives level 1, no reason and Permanent 0. The liked person's address is kept.
    /// </summary>
    internal override void ApplyConversion() => WriteDefaults(0);

    internal override RelationType Type => RelationType.LikesPerson;

    internal override RelationObjectType ObjectType => RelationObjectType.Person;

    public Address ObjectAddress { get => ReadObjectAddress(); set => WriteObjectAddress(value); }

    public byte Level { get => ReadLevel(); set => WriteLevel(value); }

    public RelationPermanent Permanent { get => (RelationPermanent)ReadPermanentOrNationalityInfo(); set => WritePermanentOrNationalityInfo((byte)value); }

    public short Reason { get => ReadNumberOrReason(); set => WriteNumberOrReason(value); }

    /// <summary>
    /// A person holding the relation gives its reasons as a person's; a club gives a club's.
    /// </summary>
    public Type GetReasonType(bool isPerson) => isPerson ? typeof(PersonLikesPersonReasons) : typeof(ClubLikesPersonReasons);
}
