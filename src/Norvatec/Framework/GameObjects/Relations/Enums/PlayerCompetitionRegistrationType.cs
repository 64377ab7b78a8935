
/*
 * Registration kinds by code; UEFARegistration is 0, the default, 0x010 is plain 16, and the codes
 * are spread unevenly up to 0x1B.
 */
namespace Norvatec.Framework.GameObjects.Relations.Enums
{
    public enum PlayerCompetitionRegistrationType
    {
        UEFARegistration = 0x00,
        LibertadoresRegistration = 0x02,
        MajorLeagueSoccerRegistration = 0x04,
        DomesticRegistration = 0x08,
        WorldCup = 0x0B,
        OldClubWorldChampionshipRegistration = 0x010,
        TrainingCamp = 0x13,
        NorthAmericanChampionsLeagueRegistration = 0x17,
        ClubWorldChampionshipRegistration = 0x1B,
    }
}
