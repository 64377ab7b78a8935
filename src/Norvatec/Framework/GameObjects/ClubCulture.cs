
/*
 * Codes for club culture items: what kind of object an item points at, whether it comes from the
 * board or the supporters, and which goal or rule it sets.
 */
namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Unset is -1, the only negative code, and Enum.GetValues sorts by unsigned magnitude so it
    /// lists last. Club, Continent and Competition share their codes with CareerPlanObjectType, but
    /// Nation is 9 here and 10 there, so nation codes can't be cast straight from one enum to the
    /// other.
    /// </summary>
    public enum ClubCultureItemDatabaseIdType
        {
            Unset = -1,
            Club = 3,
            Continent = 5,
            Nation = 9,
            Competition = 25,
        }
        
    /// <summary>
    /// No member is 0, so default(ClubCultureItemSourceType) has no name.
    /// </summary>
    public enum ClubCultureItemSourceType
        {
            Board = 1,
            Supporters = 2
        }

    /// <summary>
    /// Codes come in blocks with gaps: 1 to 16, 33, 40 to 46, 60 to 64, 80 to 92 without 90, 100 to
    /// 107, 120 to 125, 150 to 157, 170 to 172 and 184; numbers in the gaps, such as 17 or 90, have
    /// no name.
    /// </summary>
    public enum ClubCultureItemType
    {
        WinTheCompetition = 1,
        QualifyForTheCompetition = 2,
        WinPromotionToTheCompetition = 3,
        BecomeRecognisedAsTheBestOfTheRest = 4,
        ChallengeForTheCompetitionTitle = 5,
        ReachThePlayoffs = 6,
        RecordATopHalfFinish = 7,
        BecomeAnEstablishedTeam = 8,
        ChallengeForTheCompetition = 9,
        ReachTheLatterStagesOfTheCompetition = 10,
        ReachAtLeastTheKnockoutStagesOfTheCompetition = 11,
        ReachTheCompetitionProper = 12,
        /// <summary>
        /// The _2 members are separate codes: WinTheCompetition_2 is 13, apart from
        /// WinTheCompetition at 1.
        /// </summary>
        WinTheCompetition_2 = 13,
        ChallengeForTheCompetition_2 = 14,
        RemainInTheCompetition = 15,
        GainAutomaticPromotionToTheCompetition = 16,
        BeCompetitiveInTheCompetition = 33,
        BecomeSelfSustainable = 40,
        RepairTheClubsFinancialDamage = 41,
        IncreaseCommercialRevenue = 42,
        SignYoungPlayersToDevelopForProfit = 43,
        WorkWithinWageBudget = 44,
        SignPlayersToSellForProfit = 45,
        SpendTheOriginalTransferBudget = 46,
        BecomeTheMostReputableTeamInNation = 60,
        BecomeTheMostReputableTeamInContinent = 61,
        BecomeTheMostReputableTeamInTheWorld = 62,
        GrowTheClubsReputation = 63,
        GrowTheClubsReputation_2 = 64,
        BreakEvenInTheTransferMarket = 80,
        MaximumOneYearContractsForPlayersOverTheAgeOfX = 81,
        MaximumTwoYearContractsForPlayersOverTheAgeOfX = 82,
        MaximumThreeYearContractsForPlayersOverTheAgeOfX = 83,
        MinimumXYearContractsForFirstTeamPlayers = 84,
        SellPlayersBeforeBuying = 85,
        CannotSignNonBasquePlayers = 86,
        CanOnlySignAfricanPlayers = 87,
        CannotSignNonNationPlayers = 88,
        CannotSignNonNationGoalkeepers = 89,
        CannotSignPlayersWhoCannotSpeakWelsh = 91,
        CannonSignAnyPlayers = 92,
        SignPlayersOfNationality = 100,
        SignPlayersBasedInNation = 101,
        SignPlayersFromTheLowerLevelsOfTheDomesticGame = 102,
        SignHighReputationPlayers = 103,
        SignPlayersUnderTheAgeOfXForTheFirstTeam = 104,
        SignPlayersUnderTheAgeOfXForTheFuture = 105,
        SignPlayersFromDomesticRivals = 106,
        DontSignPlayersOverXAge = 107,
        DevelopPlayersUsingClubsYouthSystem = 120,
        DevelopTheBestYouthSystemInTheCountry = 121,
        DevelopDivisionBestYouthSystem = 122,
        DevelopTheBestYouthSystemInTheWorld = 123,
        DevelopPlayersForTheMainClub = 124,
        GivePlayingTimeToFirstTeamPlayers = 125,
        /// <summary>
        /// Declared out of numeric order, so Enum.GetValues lists PlayAttackingFootball 150 first
        /// and PlayHighTempoPressingFootball 157 last.
        /// </summary>
        PlayDefensivelySolidFootball = 151,
        PlayAttackingFootball = 150,
        PlayHighTempoPressingFootball = 157,
        PlayPossessionFootball = 152,
        PlayDirectFootball = 153,
        MakeTheMostOfSetPieces = 154,
        PlayEntertainingFootball = 155,
        PlayCounterAttackingFootball = 156,
        BuildANewStadium = 170,
        ExpandStadium = 171,
        BuyCurrentStadium = 172,
        FinishAboveClubInTheLeague = 184,
    }
}
