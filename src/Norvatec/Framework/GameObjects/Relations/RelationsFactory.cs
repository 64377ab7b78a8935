/*
 * Turns a raw relation record in game memory into the typed wrapper for its kind. CreateInstance
 * reads the record's type tag at an offset that depends on the save file version and hands it to
 * CreateInstanceForType, whose switch picks the subclass. GetDummyRelationFor uses the same switch
 * with no memory address or context, yielding an instance not tied to any record.
 */
using Norvatec.Framework.GameObjects.Relations.Common;
using Norvatec.Framework.GameObjects.Relations.Countries;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.GameObjects.Relations.Persons;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations;
using Norvatec.Framework.GameObjects.Relations.Common;
using Norvatec.Framework.GameObjects.Relations.Countries;
using Norvatec.Framework.GameObjects.Relations.Persons;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
/// <summary>
/// Holds only static members, so it is used without creating an instance.
/// </summary>
internal class RelationsFactory
{
    internal static Relation CreateInstance ( Address address, GameContext gameContext )
    {
        // The tag is read as a 32-bit integer and cast without checks, so a value absent from the
        // enum still reaches the switch and falls to its default arm.
        var type = ( RelationType ) gameContext.ProcessProxy.ReadInt32 ( address + gameContext.SaveFileInfo.Version.VersionOffsets.Relations.Type );
        return CreateInstanceForType ( type, address, gameContext );
    }

    internal static Relation GetDummyRelationFor ( RelationType type )
    {
        // Address.Zero and a null context mean no record stands behind this instance; Type and
        // ObjectType, which the shown subclasses return as constants, are members that depend on
        // neither.
        return CreateInstanceForType ( type, Address.Zero, null );
    }

    internal static Relation CreateInstanceForType ( RelationType type, Address address, GameContext gameContext )
    {
        // Each listed tag maps to exactly one subclass, and any other tag yields an
        // UnknownTypeRelation, so this never returns null. A new relation kind needs its own arm
        // here, or it is wrapped as unknown.
        return type switch
        {
            RelationType.LikesPerson => new LikePersonRelation ( address, gameContext ),
            RelationType.DeslikesPerson => new DislikePersonRelation ( address, gameContext ),
            RelationType.LikesClub => new LikesClubRelation ( address, gameContext ),
            RelationType.DeslikesClub => new DislikesClubRelation ( address, gameContext ),
            RelationType.RivalClub => new RivalClubRelation ( address, gameContext ),
            RelationType.OtherNationality => new OtherNationalityRelation ( address, gameContext ),
            RelationType.RetiredFromInternationalFootball =>
                new RetiredFromInternationalFootballRelation ( address, gameContext ),
            RelationType.RivalNation => new RivalNationRelation ( address, gameContext ),
            RelationType.CompetitionRegistration => new CompetitionRegistrationRelation ( address, gameContext ),
            RelationType.CompetitionUnregistration => new CompetitionUnregistrationRelation ( address, gameContext ),
            RelationType.PlayedUEFAGame => new PlayedUEFAGameRelation ( address, gameContext ),
            RelationType.FormedAtCountry => new FormedAtCountryRelation ( address, gameContext ),
            RelationType.FormedAtClub => new FormedAtClubRelation ( address, gameContext ),
            RelationType.DevelopedAtCountry => new DevelopedAtCountryRelation ( address, gameContext ),
            RelationType.InternationalWithdrawal => new InternationalWithdrawalRelation ( address, gameContext ),
            RelationType.TrainingHappiness => new TrainingHappinessRelation ( address, gameContext ),
            RelationType.GamesPlayed => new GamesPlayedRelation ( address, gameContext ),
            RelationType.SettledStatus => new SettledStatusRelation ( address, gameContext ),
            RelationType.OtherNationYouthCaps => new OtherNationYouthCapsRelation ( address, gameContext ),
            RelationType.OtherNationCaps => new OtherNationCapsRelation ( address, gameContext ),
            RelationType.GamesPlayedInDivisionLevel => new GamesPlayedInDivisionLevelRelation ( address, gameContext ),
            RelationType.CannotApplyForWorkPermit => new CannotApplyForWorkPermitRelation ( address, gameContext ),
            RelationType.InvitedToRepresentNation => new InvitedToRepresentNationRelation ( address, gameContext ),
            _ => new UnknownTypeRelation ( address, gameContext )
        };
    }
}
