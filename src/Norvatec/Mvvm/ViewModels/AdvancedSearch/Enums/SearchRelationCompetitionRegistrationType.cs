/*
 * Competition registration filters for search, with Any as -1 and the rest keyed by explicit,
 * non-contiguous values; zero is UEFARegistration, not a neutral default.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums
{
    public enum SearchRelationCompetitionRegistrationType
    {
        Any = -1,
        UEFARegistration = 0,
        LibertadoresRegistration = 2,
        MajorLeagueSoccerRegistration = 4,
        DomesticRegistration = 8,
        WorldCup = 11,
        OldClubWorldChampionshipRegistration = 16,
        TrainingCamp = 19,
        NorthAmericanChampionsLeagueRegistration = 23,
        ClubWorldChampionshipRegistration = 27
    }
}
