/*
 * Names numeric codes for football records: clubs, contracts, people, injuries, media, stadiums,
 * finances and relations. Every member has an explicit number, so reordering or inserting members
 * does not change stored values. Enums marked [Flags] use single bits so several can be combined
 * with |; the rest accept only the listed numbers as named values. Some set byte or sbyte as the
 * underlying type, which fixes their range. Many have no zero member, so default(T) or a zeroed
 * field holds a value with no name.
 */
using System;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// No member is 0, so default(AffiliationType) is a value Enum.IsDefined rejects; the numbers
    /// also jump from 8 to 16, leaving 9 to 15 unnamed.
    /// </summary>
    public enum AffiliationType
    {
        NormalAffiliatedClub = 1,
        SubTeam = 2,
        FeederTeam = 3,
        Club_B = 4,
        Club_C = 5,
        Club_2 = 6,
        Club_3 = 7,
        Club_II = 8,
        GoodRelations = 16,
        LikelyFriendly = 17,
    }

    /// <summary>
    /// Only 1 and 2 are named; the default 0 is neither.
    /// </summary>
    public enum AgeRule
    {
        Over28 = 1,
        Any = 2,
    }

    /// <summary>
    /// Each member is a single bit, so MoveFreely | PlayFriendlies is 18 and HasFlag tests each
    /// part. With no zero member an empty set prints as "0". Bits 1, 256 and 4096 are unnamed, and
    /// FinancialHelp to Renewable are declared after 32768 though they are lower.
    /// </summary>
    [Flags]
    public enum Benefits
    {
        MoveFreely = 2,
        PlayersGoOnLoan = 4,
        FirstOptionToBuy = 8,
        PlayFriendlies = 16,
        YouthPlayersTraining = 32,
        PermanentDeal = 64,
        SameBoard = 128,
        MarketingRelations = 8192,
        ScoutingKnowledgeShared = 16384,
        CannotPlayInSameDivision = 32768,
        FinancialHelp = 512,
        HelpWithFacilities = 1024,
        Renewable = 2048,
    }

    /// <summary>
    /// None is 0 and the default, so an unset amount type reads as None.
    /// </summary>
    public enum BonusAndClauseAmountType
    {
        None = 0,
        Amount = 1,
        Percentage = 2,
    }

    /// <summary>
    /// Percentage is 3 here but 2 in BonusAndClauseAmountType, so casting one enum to the other
    /// through its number changes the member.
    /// </summary>
    public enum BonusAndClauseNumberType
    {
        None = 0,
        Days = 1,
        Years = 2,
        Percentage = 3,
        Games = 4,
        Goals = 5,
    }

    /// <summary>
    /// Values run without a gap from 0 to 38, then jump to 54 and 60; a number from 39 to 53 cast
    /// to this type has no name, and ToString prints the digits.
    /// </summary>
    public enum BonusAndClauseType
    {
        MinimumFeeReleaseClause = 0,
        RelegationReleaseClause = 1,
        NonPromotionReleaseClause = 2,
        YearlyWageRise = 3,
        PromotionWageRise = 4,
        RelegationWageDrop = 5,
        NonPlayingJobOfferReleaseClause = 6,
        ReleaseAtAnyTimeClause = 7,
        SellOnFeePercentage = 8,
        SellOnFeeProfitPercentage = 9,
        SeasonalLandmarkGoalBonus = 10,
        OneYearExtensionAfterLeagueGames_FinalSeason = 11,
        MatchHighestEarnerClause = 12,
        WageAfterReachingClubLeagueGames = 13,
        TopDivisionPromotionWageRise = 14,
        TopDivisionRelegationWageDrop = 15,
        MinimumFeeRelease_ForgeinClubs = 16,
        MinimumFeeRelease_HigherDivisionClubs = 17,
        MinimumFeeRelease_DomesticClubs = 18,
        WageAfterReachingIntApps = 19,
        PercentageOfWages_PaidBySponsor = 20,
        PercentageOfGateReceiptsPaidToPlayer = 21,
        OptionalContractExtensionByClub = 22,
        WaiveClubCompensationForManagerialRole = 23,
        PercentageOfClubCompensationRequiredForManagerialRole = 24,
        OneYearExtensionAfterLeagueGames_PromotedFinalSeason = 25,
        OnyYearExtensionAfterLeagueGames_AvoidRelegationFinalSeason = 26,
        MinimumFeeRelease_ClubsInChampionsCup = 27,
        MLSGuaranteedContract = 28,
        ContractExtensionAfterPromotion = 29,
        InjuryReleaseClause = 30,
        MinimumFeeRelease_ClubsInContinentalCompetition = 31,
        AppearanceFee = 32,
        GoalBonus = 33,
        CleanSheetBonus = 34,
        TeamOfTheYearBonus_Division = 35,
        TopGoalscorerBonus_Division = 36,
        InternationalCapBonus = 37,
        UnusedSubstituteFee = 38,
        WillLeaveAtEndOfContract = 54,
        PercentageOfWagesPaidByFormerClub = 60,
    }

    /// <summary>
    /// Values run from 0 to 13 with Any last, so default(Category) is Internal, not Any.
    /// </summary>
    public enum Category
    {
        Internal = 0,
        Foot = 1,
        Shin = 2,
        Knee = 3,
        Thigh = 4,
        Groin = 5,
        UpperBody = 6,
        Hand = 7,
        Arm = 8,
        Shoulder = 9,
        Neck = 10,
        Head = 11,
        Rehabilitation = 12,
        Any = 13,
    }

    /// <summary>
    /// Invalid is 0, so a default Cause is Invalid.
    /// </summary>
    public enum Cause
    {
        Invalid = 0,
        ImpactWithPlayer = 1,
        FallImpact = 2,
        LiftingWeights = 3,
        TurningSharply = 4,
        Sprinting = 5,
        Jumping = 6,
        WearAndTear = 7,
        KickingBall = 8,
        CatchingBall = 9,
    }

    /// <summary>
    /// Unknown is the highest value, 3, not the default; default(ClauseType) is SellOnClause.
    /// </summary>
    public enum ClauseType
    {
        SellOnClause = 0,
        PlayerBuyBack = 1,
        AppearenceMoney = 2,
        Unknown = 3,
    }

    /// <summary>
    /// No member is 0, so the default value has no name.
    /// </summary>
    internal enum ClubStatus
    {
        Professional = 1,
        SemiProfessional = 2,
        Amateur = 3,
    }

    /// <summary>
    /// Two runs share this enum: 0 to 8, and 249 to 255, one member for each step named from None
    /// up to Pro. All fit in a byte, and numbers between 9 and 248 are unnamed.
    /// </summary>
    internal enum CoachingQualificationsEnum
    {
        None = 0,
        ContinentalPro = 1,
        ContinentalA = 2,
        ContinentalB = 3,
        ContinentalC = 4,
        NationalA = 5,
        NationalB = 6,
        NationalC = 7,
        NoLicense = 8,
        NoneToNationalC = 249,
        NationalCToNationalB = 250,
        NationalBToNationalA = 251,
        NationalAToContinentalC = 252,
        ContinentalCToContinentalB = 253,
        ContinentalBToContinentalA = 254,
        ContinetalAToPro = 255,
    }

    internal enum CompetitionBonusType
    {
        Kind0 = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
    }

    /// <summary>
    /// Unknown is -1 and BasicContract is 0, so default(ContractClassType) is BasicContract; a
    /// value meant as unknown must be set to -1 explicitly.
    /// </summary>
    internal enum ContractClassType
    {
        Unknown = -1,
        BasicContract = 0,
        NormalContract = 1,
        LoanContract = 2,
        AffiliatedClubContract = 3,
    }

    /// <summary>
    /// Stored as a byte; 4 and 5 are unnamed, since NonContract jumps to 6.
    /// </summary>
    internal enum ContractType : byte
    {
        PartTime = 0,
        FullTime = 1,
        Amateur = 2,
        Youth = 3,
        NonContract = 6,
    }

    internal enum CountryDevelopment
    {
        FirstWorld = 1,
        SecondWorld = 2,
        ThirdWorld = 3,
    }

    /// <summary>
    /// No is 1 and Yes is 2, so mapping a bool by its 0 or 1 would give the unnamed 0 for false and
    /// No for true.
    /// </summary>
    internal enum CountryEUMember
    {
        No = 1,
        Yes = 2,
    }

    /// <summary>
    /// Declared out of numeric order; by number it runs VeryImportant 1, Important 2, Unimportant
    /// 3, NooneCares 4, so sorting by value follows that sequence, not the declared one.
    /// </summary>
    internal enum CountryImportance
    {
        NooneCares = 4,
        Important = 2,
        Unimportant = 3,
        VeryImportant = 1,
    }

    /// <summary>
    /// The zero member is the default, so a record nobody set reads as that state, distinct from
    /// both 1 and 2.
    /// </summary>
    internal enum CustomKitsStatus
    {
        UntouchedByFMRTE = 0,
        HAS_CUSTOM_KITS = 1,
        NO_CUSTOM_KITS = 2,
    }

    /// <summary>
    /// Numbers do not follow the spans the names give: TwoWeeks is 0, Immediate 2 and UpToOneWeek
    /// 3, so comparing values does not order them by time.
    /// </summary>
    public enum DecisionDate
    {
        TwoWeeks = 0,
        OneMonth = 1,
        Immediate = 2,
        UpToOneWeek = 3,
        TwoToThreeWeeks = 4,
    }

    public enum DecisionType
    {
        PercentageOfIntAppInLast16Matches = 0,
        WeeklyWage = 1,
        PotentialAbility = 2,
        PercentageOfFirstTeamGamesPlayedIn = 3,
        AustralianCurrentAbilitySystem = 4,
        NorwegianCurrentAbilitySystem = 5,
        PercentageOfIntAppInLast16MatchesDependentOnRanking = 6,
        EnglishExceptionsPanel = 7,
        PercentageOfIntAppInLast8Matches = 8,
    }

    /// <summary>
    /// Twelve members numbered 0 to 11 with no gap, so a value can index a 12-entry array directly.
    /// </summary>
    public enum EnumPlayerGeneralPositions
    {
        GK = 0,
        SW = 1,
        CB = 2,
        FB = 3,
        WB = 4,
        DM = 5,
        M = 6,
        AM = 7,
        WG = 8,
        FS = 9,
        TS = 10,
        WM = 11,
    }

    /// <summary>
    /// Sixteen members numbered 0 to 15 with no gap.
    /// </summary>
    public enum EnumPlayerPositions
    {
        GK = 0,
        SW = 1,
        DL = 2,
        DC = 3,
        DR = 4,
        WBL = 5,
        WBR = 6,
        DMC = 7,
        ML = 8,
        MC = 9,
        MR = 10,
        AML = 11,
        AMC = 12,
        AMR = 13,
        FS = 14,
        TS = 15,
    }

    public enum Ethnicity
    {
        Northern_European = 0,
        Mediterranean_Hispanic = 1,
        North_African__Middle_Eastern = 2,
        African_Caribbean = 3,
        Asian = 4,
        South_East_Asian = 5,
        Pacific_Islander = 6,
        Native_American = 7,
        Native_Australian = 8,
        Mixed_Race = 9,
    }

    /// <summary>
    /// Category255 is declared first but holds 255; with no zero member the default has no name.
    /// </summary>
    internal enum EuropeanCategoryType
    {
        Category255 = 255,
        Category1 = 1,
        Category2 = 2,
        Category3 = 3,
        Category4 = 4,
        Category5 = 5,
    }

    /// <summary>
    /// Fifty-six members, each holding the number in its name, so any int from 0 to 55 cast here
    /// lands on a member.
    /// </summary>
    internal enum Formations
    {
        Formation0 = 0,
        Formation1 = 1,
        Formation2 = 2,
        Formation3 = 3,
        Formation4 = 4,
        Formation5 = 5,
        Formation6 = 6,
        Formation7 = 7,
        Formation8 = 8,
        Formation9 = 9,
        Formation10 = 10,
        Formation11 = 11,
        Formation12 = 12,
        Formation13 = 13,
        Formation14 = 14,
        Formation15 = 15,
        Formation16 = 16,
        Formation17 = 17,
        Formation18 = 18,
        Formation19 = 19,
        Formation20 = 20,
        Formation21 = 21,
        Formation22 = 22,
        Formation23 = 23,
        Formation24 = 24,
        Formation25 = 25,
        Formation26 = 26,
        Formation27 = 27,
        Formation28 = 28,
        Formation29 = 29,
        Formation30 = 30,
        Formation31 = 31,
        Formation32 = 32,
        Formation33 = 33,
        Formation34 = 34,
        Formation35 = 35,
        Formation36 = 36,
        Formation37 = 37,
        Formation38 = 38,
        Formation39 = 39,
        Formation40 = 40,
        Formation41 = 41,
        Formation42 = 42,
        Formation43 = 43,
        Formation44 = 44,
        Formation45 = 45,
        Formation46 = 46,
        Formation47 = 47,
        Formation48 = 48,
        Formation49 = 49,
        Formation50 = 50,
        Formation51 = 51,
        Formation52 = 52,
        Formation53 = 53,
        Formation54 = 54,
        Formation55 = 55,
    }

    internal enum GainNationalityType
    {
        Continuous = 1,
        Accumulative = 2,
    }

    /// <summary>
    /// Three separate bits, 2, 256 and 512, that combine with |; nothing is named at 0 or 1.
    /// </summary>
    [Flags]
    internal enum GamerCheats
    {
        AlwaysSuccessfulOnSackingAttempts = 2,
        AllowSquadRegistrationAnytime = 256,
        AllowSquadNumbersAnytime = 512,
    }

    /// <summary>
    /// Unknown is 0 here and so is the default.
    /// </summary>
    public enum HairColour
    {
        Unknown = 0,
        Blonde = 1,
        LightBrown = 2,
        DarkBrown = 3,
        Red = 4,
        Black = 5,
        Grey = 6,
        Changeable_Normal = 7,
        Changeable_Dramatic = 8,
    }

    /// <summary>
    /// Unknown is 4, the last value, so the zero default is Bald, unlike HairColour where the
    /// default is Unknown.
    /// </summary>
    public enum HairLength
    {
        Bald = 0,
        Short = 1,
        Medium = 2,
        Long = 3,
        Unknown = 4,
    }

    public enum InjurySeason
    {
        Any = 1,
        Summer = 2,
        Winter = 3,
    }

    /// <summary>
    /// Apart from Player at 1, every value is even, and Free at 0 is the default. Large gaps, such
    /// as 56 to 63, mean a cast from an arbitrary number often lands on no member.
    /// </summary>
    public enum JobType
    {
        Free = 0,
        Player = 1,
        Coach = 2,
        Chairman = 4,
        Director = 6,
        ManagingDirector = 8,
        DirectorOfFootball = 10,
        Physio = 12,
        Scout = 14,
        Manager = 16,
        AstManager = 20,
        GeneralManager = 24,
        FitnessCoach = 26,
        GKCoach = 34,
        ChiefDataAnalyst = 36,
        ChiefDoctor = 38,
        ManagerU21 = 40,
        DataAnalyst = 42,
        ChiefScout = 44,
        Doctor = 46,
        YouthCoach = 48,
        HeadPhysio = 50,
        ManagerU19 = 52,
        FirstTeamCoach = 54,
        HeadOfYouthDevelopment = 64,
        Owner = 66,
        CaretakerManager = 144,
    }

    /// <summary>
    /// The three goalkeeper kits follow the three outfield ones, so each GK_ value is its outfield
    /// counterpart plus 3.
    /// </summary>
    public enum KitNumber
    {
        HomeKit = 0,
        AwayKit = 1,
        ThirdKit = 2,
        GK_HomeKit = 3,
        GK_AwayKit = 4,
        GK_ThirdKit = 5,
    }

    /// <summary>
    /// FieldPlayer is a second name for 1, so it equals NormalPlayer and ToString on 1 may print
    /// either name.
    /// </summary>
    public enum KitPlayerType
    {
        GoalKeeper = 0,
        NormalPlayer = 1,
        FieldPlayer = NormalPlayer,
    }

    public enum KitTypes
    {
        /// <summary>
        /// No member is 0, so default(KitTypes) names nothing.
        /// </summary>
        Shirt = 1,
        Icon = 2,
        Text = 3,
        Shorts = 4,
        Socks = 5,
        // The number on the front and on the back and the name on the back, which the kit editor
        // offers; their codes follow the others and are the project's own.
        NumberFront = 6,
        NumberBack = 7,
        NameBack = 8,
        Shirt_SquareForNumber = 17,
        Shirt_Plain = 33,
    }

    /// <summary>
    /// There is no 0. Monday to Saturday run 10 to 15 while Sunday sits at 3, so numeric order and
    /// weekday order differ.
    /// </summary>
    public enum MediaPeriod
    {
        Anytime = 1,
        WeekdayMorning = 2,
        Sunday = 3,
        Weekly = 4,
        Monthly = 5,
        BiMonthly = 6,
        Quarterly = 7,
        Yearly = 8,
        WeekdayEvening = 9,
        Monday = 10,
        Tuesday = 11,
        Wednesdays = 12,
        Thursday = 13,
        Friday = 14,
        Saturday = 15,
    }

    public enum MediaScope
    {
        Club = 1,
        Local = 2,
        Regional = 3,
        National = 4,
        Continental = 5,
        Worldwide = 6,
        Competition = 7,
    }

    /// <summary>
    /// NotSet is 0, so an unset style reads as NotSet; MediaTypes keeps the same rule.
    /// </summary>
    public enum MediaStyle
    {
        NotSet = 0,
        Tabloid = 1,
        Broadsheet = 2,
    }

    public enum MediaTypes
    {
        NotSet = 0,
        Newspaper = 1,
        Magazine = 2,
        Fanzine = 3,
        Radio = 4,
        TV = 5,
        Website = 6,
        Bookmaker = 7,
        InjurySponsor = 8,
        KitSponsor = 9,
    }

    /// <summary>
    /// There is no 0 and 14 is skipped; Unknown is 16, the highest, not the default.
    /// </summary>
    public enum MoneyLoanedFrom
    {
        Bank = 1,
        Chairman = 2,
        CompanyVoluntaryAgreement = 3,
        PlayersUnion = 4,
        StateLoan = 5,
        SupportersTrustLoan = 6,
        GiftLoan = 7,
        GiftLoanRepayableOnDepartureOfChairman = 8,
        GiftLoanNonRepayable = 9,
        Loan_RepayableOnPromotionToTopDivision = 10,
        Loan_RepayableWhenEstablishedInTopDivision = 11,
        ClubDirectorLoan = 12,
        PIKLoanTotalAmoutRepayableOnMaturity = 13,
        MiscDebt = 15,
        Unknown = 16,
    }

    /// <summary>
    /// Declared out of numeric order and numbered differently from EnumPlayerPositions: WBL is 13
    /// here but 5 there, so casting through the number gives another position (5 here is DM).
    /// </summary>
    internal enum NewPosition
    {
        GK = 0,
        SW = 1,
        DC = 3,
        DL = 2,
        DR = 4,
        DM = 5,
        WBR = 14,
        WBL = 13,
        ML = 6,
        MC = 7,
        MR = 8,
        AML = 9,
        AMC = 10,
        AMR = 11,
        ST = 12,
    }

    /// <summary>
    /// Only 2 is named; the default 0 is not.
    /// </summary>
    internal enum OfferStatusEnum
    {
        Offered = 2,
    }

    /// <summary>
    /// Female is the bit 16 here but 1 in PersonSex, so neither can be cast to the other; test this
    /// one with HasFlag.
    /// </summary>
    [Flags]
    public enum PersonFlags
    {
        Female = 16,
    }

    public enum PersonSex
    {
        Male = 0,
        Female = 1,
    }

    internal enum PitchDeteriorationRate
    {
        Slow = 1,
        Medium = 2,
        Fast = 3,
    }

    internal enum PitchType
    {
        Grass = 1,
        Synthetic_Soft = 2,
        Synthetic_Hard = 3,
        Gravel_Clay_Sand = 4,
        Gravel = 5,
        Clay = 6,
        Sand = 7,
        Grass_Synthetic_Mix = 8,
    }

    /// <summary>
    /// Not marked [Flags] though 2, 8 and 16 are single bits. IneligibleToRegister and
    /// UEFARegistration share 0, so the default is both, and ToString on 0 may return either name.
    /// </summary>
    public enum PlayerRegistrationType
    {
        SquadRegistration = 8,
        UEFARegistration = 0,
        IneligibleToRegister = UEFARegistration,
        LibertadoresRegistration = 2,
        ClubWorldChampionshipRegistration = 16,
    }

    /// <summary>
    /// Null and Unset share -1 as the unset value; there is no 0 member, so default(PlayingTime)
    /// matches neither that nor any role.
    /// </summary>
    public enum PlayingTime
    {
        Null = -1,
        Unset = Null,
        Star = 1,
        ImportantPlayer = 2,
        RegularStarter = 3,
        SquadPlayer = 4,
        ImpactSub = 5,
        SquadPlayer2 = 6,
        FringePlayer = 7,
        FringePlayer2 = 8,
        EmergencyBackup = 9,
        BreakthroughProspect = 10,
        FutureProspect = 11,
        HotProspect = 12,
        Youngster = 13,
        BTeamRegular = 14,
        FirstChoiceGoalkeeper = 15,
        CupGoalkeeper = 16,
        DomesticCupGoalkeeper = 17,
        ContinentalCupGoalkeeper = 18,
        CupGoalkeeper2 = 19,
        Backup = 20,
        EmergencyBackup2 = 21,
        SurplusToRequirements = 22,
    }

    /// <summary>
    /// Five single bits from 2 to 32 that combine with |; with no zero member an empty set prints
    /// as "0".
    /// </summary>
    [Flags]
    public enum PromiseType
    {
        PromiseNewManager = 2,
        PromiseNewPlayers = 4,
        PromiseMoreMoney = 8,
        PromisePromotion = 16,
        PromiseNewStadium = 32,
    }

    internal enum RedCardRuleType
    {
        Rule0 = 0,
        Rule1 = 1,
        Rule2 = 2,
        Rule3 = 3,
    }

    /// <summary>
    /// Numbered 1 to 22 without a gap; 0 is unnamed.
    /// </summary>
    internal enum RegionName
    {
        Africa = 1,
        Asia = 2,
        Caribbean = 3,
        CentralAmerica = 4,
        CentralEurope = 5,
        EasternEurope = 6,
        MiddleEastern = 7,
        NorthAfrica = 8,
        NorthAmerica = 9,
        Oceania = 10,
        Scandinavia = 11,
        SouthAmerica = 12,
        SouthEurope = 13,
        UkAndIreland = 14,
        CentralAsia = 15,
        EastAsia = 16,
        SouthAsia = 17,
        SoutheastAsia = 18,
        WesternAfrica = 19,
        CentralAfrica = 20,
        EastAfrica = 21,
        SouthernAfrica = 22,
    }

    /// <summary>
    /// Each of the four reason enums here is a byte with NoReason at 0, but the same name has a
    /// different number in each: Player is 1 here, 2 in RelationLikesClubReason and 7 in
    /// RelationLikesPersonReasons.
    /// </summary>
    internal enum RelationClubLikesPersonReasons : byte
    {
        NoReason = 0,
        Player = 1,
        Manager = 2,
        BackroomStaff = 3,
        Chairman = 4,
        PlayerAndManager = 5,
        Owner = 6,
        ClubStaff = 7,
        Founder = 8,
    }

    internal enum RelationLikesClubReason : byte
    {
        NoReason = 0,
        Supporter = 1,
        Player = 2,
        Manager = 3,
        BackroomStaff = 4,
    }

    internal enum RelationLikesPersonReasons : byte
    {
        NoReason = 0,
        Parent = 1,
        Sibling = 2,
        Child = 3,
        Relation = 4,
        Teammate = 5,
        Manager = 6,
        Player = 7,
        BackroomStaff = 8,
        Idol = 9,
        Friend = 10,
        YouthStaff = 11,
    }

    internal enum RelationRivalClubsReasons : byte
    {
        NoReason = 0,
        Local = 1,
        Competitive = 2,
        Historic = 3,
    }

    /// <summary>
    /// Contiguous from 0 to 25; UEFARegistration is 16 here but 0 in PlayerRegistrationType, so the
    /// two cannot be cast into each other.
    /// </summary>
    public enum RelationSubType
    {
        LikesPerson = 0,
        DeslikesPerson = 1,
        LikesClub = 2,
        DeslikesClub = 3,
        RivalClub = 4,
        RivalNation = 5,
        FormedAtCountry_0_21 = 6,
        FormedAtCountry_15_21 = 7,
        FormedAtCountry_18_23 = 8,
        OtherNationality = 9,
        FormedAtClub_0_21 = 10,
        FormedAtClub_15_21 = 11,
        FormedAtClub_18_23 = 12,
        FormedAtClub_0_17 = 13,
        FormedAtClub_15_21_IgnoreLoans = 14,
        LeagueRegistration = 15,
        UEFARegistration = 16,
        SquadRegistration = 17,
        Unknown = 18,
        GamesPlayed = 19,
        PlayedUEFAGame = 20,
        LibertadoresRegistration = 21,
        ClubWorldChampionshipRegistration = 22,
        InternationalWithdrawal = 23,
        RetiredFromInternationalFootball = 24,
        DevelopedAtCountry = 25,
    }

    /// <summary>
    /// Only 0, 79 and 80 are named; a number from 1 to 78 cast here has no name.
    /// </summary>
    public enum RelationType2
    {
        Other = 0,
        Legend = 79,
        EligibleForNation = 80,
    }

    internal enum RoleDuty
    {
        Defend = 0,
        Support = 1,
        Attack = 2,
        Stopper = 3,
        Cover = 4,
    }

    public enum SeasonType
    {
        Spring = 0,
        Summer = 1,
        Autumn = 2,
        Winter = 3,
    }

    /// <summary>
    /// Invalid is 0 and the default; from 1 to 5 the names run from most to least severe, so a
    /// smaller nonzero value names a worse injury.
    /// </summary>
    public enum Seriousness
    {
        Invalid = 0,
        PotentiallyCareerThreatening = 1,
        SeriousInjury = 2,
        ModerateInjury = 3,
        MinorInjury = 4,
        WalkingWounded = 5,
    }

    /// <summary>
    /// There is no 0 and 10 is skipped; Unknown is 17, the highest value.
    /// </summary>
    public enum SponsorType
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
        BackOfShirt = 11,
        Shorts = 12,
        TrainingKit = 13,
        YouthTeamSponsorship = 14,
        TrainingGround = 15,
        ContinentalCompetition = 16,
        Unknown = 17,
    }

    /// <summary>
    /// Extra0 is 0, so HasFlag(StadiumExtras.Extra0) is true for every value; only == Extra0 tells
    /// that no extra is set. Roof and RetractableRoof are separate bits and both can be on.
    /// </summary>
    [Flags]
    internal enum StadiumExtras
    {
        Extra0 = 0,
        Roof = 1,
        RetractableRoof = 2,
        UndersoilHeating = 64,
    }

    internal enum StadiumMatches
    {
        NoMatches = 0,
        AllMatches = 1,
        MajorMatches = 2,
        MediumMatches = 3,
        MinorMatches = 4,
    }

    /// <summary>
    /// Stored as a byte, with only 0 and 3 named.
    /// </summary>
    internal enum StadiumStandType : byte
    {
        Stand0 = 0,
        Stand3 = 3,
    }

    /// <summary>
    /// Only 1, 2, 6, 11 and 16 are named; a value such as 4 is valid for the type, but
    /// Enum.IsDefined returns false and ToString prints "4".
    /// </summary>
    internal enum StadiumState
    {
        VeryGood = 1,
        Good = 2,
        Average = 6,
        Poor = 11,
        VeryPoor = 16,
    }

    /// <summary>
    /// None is 0 and the default.
    /// </summary>
    internal enum SugarDaddyType
    {
        None = 0,
        FrontEnd = 1,
        BackEnd = 2,
        Underwriter = 3,
        UnderwritterExpectsReturn = 4,
    }

    /// <summary>
    /// Neither TaxPersonType nor TaxType has a zero member, so their defaults have no name.
    /// </summary>
    internal enum TaxPersonType
    {
        All = 1,
        Foreigners = 2,
        Players = 3,
        NonPlayers = 4,
        OtherStaff = 5,
    }

    internal enum TaxType
    {
        IncomeTax = 1,
        EmployerTax = 2,
        CorporationTax = 3,
        VAT = 4,
        NationalInsuranceEmployee = 5,
        NationalInsuranceEmployer = 6,
        PensionEmployee = 7,
        PensionEmployer = 8,
        TaxOnTransfers = 9,
    }

    /// <summary>
    /// A byte, so only bits up to 128 fit; only 8 is named.
    /// </summary>
    [Flags]
    internal enum TeamFlags : byte
    {
        UnlicensedKits = 8,
    }

    /// <summary>
    /// FirstTeam is 0 and the default; 2 and 4 to 8 are among the unnamed gaps.
    /// </summary>
    public enum TeamType
    {
        FirstTeam = 0,
        Reserves = 1,
        BTeam = 3,
        U23 = 9,
        U21 = 10,
        U19 = 11,
        U18 = 12,
        CTeam = 13,
        IITeam = 15,
        SecondTeam = 16,
        ThirdTeam = 17,
        U20 = 18,
        DutchJungTeam = 30,
        BTeamU19 = 33,
    }

    /// <summary>
    /// Stored as a byte; each member's name carries its number, and the gaps between them are
    /// unnamed.
    /// </summary>
    internal enum TendencyType : byte
    {
        Tendency1 = 1,
        Tendency2 = 2,
        Tendency3 = 3,
        Tendency4 = 4,
        Tendency5 = 5,
        Tendency6 = 6,
        Tendency7 = 7,
        Tendency15 = 15,
        Tendency16 = 16,
        Tendency17 = 17,
        Tendency18 = 18,
        Tendency19 = 19,
        Tendency20 = 20,
        Tendency21 = 21,
        Tendency22 = 22,
        Tendency23 = 23,
        Tendency24 = 24,
        Tendency25 = 25,
        Tendency38 = 38,
        Tendency39 = 39,
        Tendency41 = 41,
        Tendency42 = 42,
        Tendency48 = 48,
        Tendency49 = 49,
        Tendency51 = 51,
        Tendency53 = 53,
        Tendency54 = 54,
        Tendency55 = 55,
        Tendency57 = 57,
        Tendency63 = 63,
        Tendency75 = 75,
        Tendency76 = 76,
        Tendency77 = 77,
        Tendency78 = 78,
        Tendency79 = 79,
        Tendency80 = 80,
        Tendency84 = 84,
        Tendency85 = 85,
        Tendency90 = 90,
        Tendency91 = 91,
        Tendency92 = 92,
    }

    /// <summary>
    /// Not marked [Flags]. The transfer members use 1, 4, 8 and 16 and the loan members 0, 2 and
    /// 64, all distinct, and LoanNone at 0 is the default.
    /// </summary>
    public enum TransfStatus
    {
        TransListed = 1,
        TransNone = 4,
        TransByRequ = 8,
        TransNotForSale = 16,
        LoanNone = 0,
        Loan = 2,
        LoanNotFor = 64,
    }

    public enum TransferStage
    {
        CONTRACT_ACCEPTED = 19,
    }

    /// <summary>
    /// Declared out of numeric order; by number it runs Loan 1, TransferOffer 2, EndOfContractOffer
    /// 18.
    /// </summary>
    public enum TransferType
    {
        Loan = 1,
        EndOfContractOffer = 18,
        TransferOffer = 2,
    }

    /// <summary>
    /// There is no 0; each name carries its number, and values such as 4, 5 and 7 are unnamed.
    /// </summary>
    internal enum TransferWindowType
    {
        Window1 = 1,
        Window2 = 2,
        Window3 = 3,
        Window6 = 6,
        Window8 = 8,
        Window9 = 9,
        Window10 = 10,
        Window11 = 11,
        Window12 = 12,
        Window13 = 13,
        Window14 = 14,
        Window15 = 15,
        Window18 = 18,
        Window21 = 21,
        Window22 = 22,
        Window23 = 23,
        Window24 = 24,
        Window25 = 25,
        Window26 = 26,
        Window27 = 27,
        Window28 = 28,
        Window29 = 29,
        Window30 = 30,
        Window31 = 31,
        Window32 = 32,
        Window33 = 33,
    }

    /// <summary>
    /// NoReason is -1 while YellowCards is 0, so default(UnavailabilityReason) is YellowCards; a
    /// "no reason" value must be set explicitly.
    /// </summary>
    internal enum UnavailabilityReason : sbyte
    {
        NoReason = -1,
        YellowCards = 0,
        XPoints = 1,
        SendingOff = 2,
        ThreeBookingsLast10Matches = 3,
        Misconduct = 4,
        XBookinsLast3Months = 5,
    }

    /// <summary>
    /// Stored as an sbyte, which holds up to 127, so the largest value, 39, fits; there is no 0.
    /// </summary>
    internal enum UnavailabilityScope : sbyte
    {
        Competition = 1,
        DomesticLeague = 6,
        AllNationCompetitions = 10,
        AllContinentCompetitions = 15,
        GlobalBan = 25,
        SufferingFromUndisclosedInjury = 28,
        CannotPlayFootbalDueToMedicalReasons = 29,
        CannotPlayFootbalDueToPersonalReasons = 30,
        Holidays = 31,
        IsntGoingToBeRegistered = 34,
        CannotPlayClubFootball = 38,
        CannotPlayClubFootballInOfficialMatches = 39,
    }

    /// <summary>
    /// SlightConcerned is -1 and there is no 0, so the default sits between it and Concerned and
    /// has no name.
    /// </summary>
    public enum UnhappinessType
    {
        SlightConcerned = -1,
        Concerned = 1,
        Internal = 2,
        Public = 3,
        Alienated = 4,
    }
}
