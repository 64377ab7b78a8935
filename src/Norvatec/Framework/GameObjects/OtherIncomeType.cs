/*
 * Numbers the kinds of other income from 1; codes 1 to 19 and 22 to 24 are named, while 0, 20 and
 * 21 have none, so casting those gives an unnamed value.
 */
namespace Norvatec.Framework.GameObjects
{
    public enum OtherIncomeType
    {
        KitSponsorship = 1,
        CouncilGrant = 2,
        StadiumSponsorship = 3,
        GeneralSponsorship = 4,
        IndividualTVDeal = 5,
        OtherIncome = 6,
        ClubMembership = 7,
        AwayKitSponsorship = 8,
        AdditionalKitSponsorship = 9,
        ParachutePayment = 10,
        BackOfShirt = 11,
        Shorts = 12,
        TrainingKit = 13,
        YouthTeamSponsorship = 14,
        TrainingGround = 15,
        ContinentalCompetition = 16,
        EquityInjection = 17,
        TotalCommercialIncome = 18,
        ShirtSleeve = 19,
        KitManufacturer = 22,
        Stadium = 23,
        Unknown = 24,
    }
}
