/*
 * Wraps a relation record that registers a person with a team for a competition, where the level
 * byte carries the registration type instead of a level. ApplyConversion stamps the record's fixed
 * fields, after which RegistrationType can overwrite the level byte; the Value override keeps its
 * number on this object rather than in memory.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
internal sealed class CompetitionRegistrationRelation : Relation, IHasObjectAddress, IHasRegistrationType
{
    internal CompetitionRegistrationRelation ( Address memoryAddress, GameContext gameContext ) : base ( memoryAddress, gameContext ) { }

    internal override void ApplyConversion ()
    {
        WriteNumberOrReason ( 0 );

        WriteLevel ( 8 );

        WriteUnknownThree ( 0 );

        WriteRelationType ( Type );

        WriteObjectType ( ObjectType );

        WritePermanentOrNationalityInfo ( 0 );

        WriteUnknownFour ( 0xFF );
    }

    public Address ObjectAddress
    {
        get => ReadObjectAddress ();
        set => WriteObjectAddress ( value );
    }

    internal override RelationType Type => RelationType.CompetitionRegistration;

    internal override RelationObjectType ObjectType => RelationObjectType.Team;

    public PlayerCompetitionRegistrationType RegistrationType
    {
        get => ( PlayerCompetitionRegistrationType ) ReadLevel ();
        set
        {
            // Undefined enum values are dropped silently, so the level byte keeps its previous
            // value, such as the 8 written by ApplyConversion.
            if ( Enum.IsDefined ( typeof ( PlayerCompetitionRegistrationType ), value ) )
            {
                WriteLevel ( ( byte ) value );
            }
        }
    }

    public RelationTeamType GetTeamType ( PlayerCompetitionRegistrationType registrationType )
    {
        // Only WorldCup maps to national teams; every other registration type, including undefined
        // ones, maps to club teams.
        return registrationType == PlayerCompetitionRegistrationType.WorldCup ? RelationTeamType.NationalTeams : RelationTeamType.Teams;
    }

    /// <summary>
    /// The level byte holds the registration type, so the value is held in this object only and
    /// never written to game memory.
    /// </summary>
    private byte value;

    internal override byte Value { get => value; set => this.value = value; }
}
