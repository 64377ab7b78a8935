/*
 * Wraps a relation record in which a person dislikes a club, with a writable dislike level and the
 * club's object address. Both properties go straight to game memory through the base class read
 * and write helpers.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
internal sealed class DislikesClubRelation : Relation, IHasObjectAddress, IHasLevel
{
    internal DislikesClubRelation ( Address memoryAddress, GameContext gameContext ) : base ( memoryAddress, gameContext ) { }

    internal override void ApplyConversion ()
    {
        WriteNumberOrReason ( 0 );

        // Uses the Level property, so the starting level of 1 is written to memory like any other
        // level change.
        Level = 1;

        WriteUnknownThree ( 0 );

        WriteRelationType ( Type );

        WriteObjectType ( ObjectType );

        WritePermanentOrNationalityInfo ( 0x4F );

        WriteUnknownFour ( 0xFF );
    }

    public Address ObjectAddress
    {
        get => ReadObjectAddress ();
        set => WriteObjectAddress ( value );
    }

    public byte Level
    {
        get => ReadLevel ();
        set => WriteLevel ( value );
    }

    internal override RelationType Type => RelationType.DeslikesClub;

    internal override RelationObjectType ObjectType => RelationObjectType.Club;
}
