/*
 * Wraps one relation record in game memory that bars a person from applying for a work permit with
 * a team for a set number of days. Every property reads or writes the record directly through the
 * base class helpers, and UntilDate is a view over NumberOf counted from the current game date.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
internal sealed class CannotApplyForWorkPermitRelation : Relation, IHasObjectAddress, IHasNumberOf, IHasUntilDate
{
    internal CannotApplyForWorkPermitRelation ( Address memoryAddress, GameContext gameContext ) : base ( memoryAddress, gameContext ) { }

    internal override void ApplyConversion ()
    {
        // Goes through the NumberOf setter, so the counter field is zeroed and UntilDate then
        // equals the game date.
        NumberOf = 0;

        WriteLevel ( 0 );

        WriteUnknownThree ( 0 );

        WriteRelationType ( Type );

        WriteObjectType ( ObjectType );

        WritePermanentOrNationalityInfo ( 0xFF );

        WriteUnknownFour ( 0xFF );
    }

    public Address ObjectAddress
    {
        get => ReadObjectAddress ();
        set => WriteObjectAddress ( value );
    }

    internal override RelationType Type => RelationType.CannotApplyForWorkPermit;

    internal override RelationObjectType ObjectType => RelationObjectType.Team;

    public DateTime UntilDate
    {
        get => GameContext.GameDate.AddDays ( NumberOf );
        set => NumberOf = ( short ) ( value - GameContext.GameDate ).TotalDays;
    }

    public short NumberOf
    {
        get => ReadNumberOrReason ();
        set => WriteNumberOrReason ( value );
    }
}
