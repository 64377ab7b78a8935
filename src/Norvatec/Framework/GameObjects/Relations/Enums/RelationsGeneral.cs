
namespace Norvatec.Framework.GameObjects.Relations.Enums
{
    public enum RelationTeamType
    {
        Teams = 0x00,
        NationalTeams = 0x01
    }

    /// <summary>
    /// Codes 0 to 4 then 7 and 8; 5 and 6 have no member.
    /// </summary>
    public enum RelationObjectType
    {
        Other = 0x00,
        Club = 0x01,
        NationalTeamContainer = 0x02,
        Person = 0x03,
        Team = 0x04,
        Competition = 0x07,
        Country = 0x08,

        // The names the older relation views use for the same codes: a relation with no target
        // object, and the team a registration relation points at.
        None = Other,
        ClubV2 = Team,
    }

    /// <summary>
    /// Sparse codes clustered from 0x01 to 0x7C; no member is 0, and each value is a fixed stored
    /// relation code.
    /// </summary>
    public enum RelationType
    {
        LikesPerson = 0x01,
        DeslikesPerson = 0x02,

        LikesClub = 0x03,
        DeslikesClub = 0x04,
		RivalClub = 0x05,
		RivalNation = 0x06,

		OtherNationality = 0x09,
		RetiredFromInternationalFootball = 0x0A,

        CompetitionRegistration = 0x19,
        CompetitionUnregistration = 0x1B,

        InvitedToRepresentNation = 0x39,

		PlayedUEFAGame = 0x43,

	    FormedAtCountry = 0x46,
		TrainingHappiness = 0x47,
		FormedAtClub = 0x48,
		DevelopedAtCountry = 0x4A,

		InternationalWithdrawal = 0x51,

		OtherNationCaps = 0x68,
		GamesPlayed = 0x6A,
		OtherNationYouthCaps = 0x6B,

		SettledStatus = 0x6D,
		CannotApplyForWorkPermit = 0x75,

		GamesPlayedInDivisionLevel = 0x7c,
    }

    /// <summary>
    /// Byte holding 0 or 0x4F; other bytes have no name.
    /// </summary>
    enum RelationPermanent : byte
    {
        None = 0x00,
        Permanent = 0x4F,

        // The names the older relation views use for the same two bytes.
        False = None,
        True = Permanent,
    }
}
