/*
 * Wraps a relation record linking a person to where they were developed, with the target stored as
 * an object address typed as a club. ApplyConversion writes fixed values to every header field
 * except the object address, which callers set through ObjectAddress.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
internal sealed class DevelopedAtCountryRelation : Relation, IHasObjectAddress
{
    internal DevelopedAtCountryRelation ( Address memoryAddress, GameContext gameContext ) : base ( memoryAddress, gameContext ) { }

    internal override void ApplyConversion ()
    {
        WriteNumberOrReason ( 0 );

        WriteLevel ( 22 );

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

    /// <summary>
    /// Constant, so it holds even for instances built without a record or context.
    /// </summary>
    internal override RelationType Type => RelationType.DevelopedAtCountry;

    internal override RelationObjectType ObjectType => RelationObjectType.Club;
}
