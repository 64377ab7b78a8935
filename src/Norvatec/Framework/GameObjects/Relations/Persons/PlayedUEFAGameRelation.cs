/*
 * Wraps a PlayedUEFAGame relation record whose object is a team; only the target address is
 * exposed, and ApplyConversion stamps the type's default bytes, including level 0 and 0xF0 in the
 * permanent-or-nationality slot.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

internal sealed class PlayedUEFAGameRelation : Relation, IObjectAddress
{
    internal PlayedUEFAGameRelation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    internal override void ApplyConversion()
    {
        WriteNumberOrReason(0);
        WriteObjectType(ObjectType);
        WriteRelationType(Type);
        WriteLevel(0);
        WritePermanentOrNationalityInfo(0xF0);

        WriteUnknown1(0);
        WriteUnknown2(byte.MaxValue);
    }

    /// <summary>
    /// Reads and writes the target team address directly; ApplyConversion never touches it, so it
    /// must be set separately.
    /// </summary>
    public Address ObjectAddress { get => ReadObjectAddress(); set => WriteObjectAddress(value); }

    internal override RelationType Type => RelationType.PlayedUEFAGame;

    internal override RelationObjectType ObjectType => RelationObjectType.Team;
}
