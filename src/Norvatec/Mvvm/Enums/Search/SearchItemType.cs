namespace Norvatec.Mvvm.Enums.Search
{
    public enum SearchItemType
    {
        /// <summary>
        /// Implicit values run from ClubsNames at 0 to PersonsNames at 22, so append new members to
        /// keep existing numbers.
        /// </summary>
        ClubsNames,
        PlayerFirstName,
        PlayerSecondName,
        PlayerCommonName,
        Players,
        Persons,
        PlayersNames,
        Clubs,
        Teams,
        AllTeams,
        Cities,
        Nations,
        Continents,
        Competition,
        Injuries,
        Weather,
        LocalRegion,
        Language,
        Stadiums,
        Staff,
        StadiumsRoofs,
        ClubFirstTeam,
        PersonsNames,
        // The names the search sources use for the clubs and for all people (a member added after
        // these needs an explicit value).
        Club = Clubs,
        AllPeople = Persons,
        NationalTeamContainer = 23,
        NationalTeams = 24
    }
}
