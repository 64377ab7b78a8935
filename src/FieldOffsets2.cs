/// <summary>
/// Where each field of a newer game object lies, relative to its memory address: one nested
/// table per kind of object, laid out like GameIdTable (declaration order, an eight-byte
/// header, each field as wide as its reads and writes, no overlap).
/// </summary>
internal static partial class FieldOffsets2
{
    internal static class AppearanceMoneyOffsets
    {
        internal const int Appearances = 8;
        internal const int AppearancesSoFar = 9;
        internal const int ApperancesType = 10;
        internal const int Club = 16;
        internal const int Fee = 24;
        internal const int PlayerUID = 28;
    }
    internal static class ArrangeFriendlyOffsets
    {
        internal const int Club = 8;
        internal const int PlayerUID = 16;
        internal const int ValidUntil = 24;
    }
    internal static class BonusAndClauseOffsets
    {
        internal const int bonusAndClauseAmount = 8;
        internal const int bonusAndClauseNumber = 12;
        internal const int bonusAndClauseType = 14;
    }
    internal static class CityOffsets
    {
        internal const int cityAltitude = 8;
        internal const int cityAtraction = 10;
        internal const int cityID = 12;
        internal const int cityID2 = 16;
        internal const int cityInhabintantsRange = 20;
        internal const int cityLanguageAddress = 24;
        internal const int cityLatitude = 32;
        internal const int cityLocalRegionAddress = 40;
        internal const int cityLongitude = 48;
        internal const int cityName = 56;
        internal const int cityNationAddress = 64;
        internal const int cityRowID = 72;
        internal const int cityWeatherAddress = 80;
    }
    /// <summary>A staff member's tactics, in his record after his other attributes (ScoutingOffsets).</summary>
    internal static class CoachTacticsOffsets
    {
        internal const int Attacking = 96;
        internal const int Depth = 97;
        internal const int Directness = 98;
        internal const int Flamboyancy = 99;
        internal const int Flexibility = 100;
        internal const int FreeRoles = 101;
        internal const int Marking = 102;
        internal const int OffSide = 103;
        internal const int Pressing = 104;
        internal const int SittingBack = 105;
        internal const int Tempo = 106;
        internal const int UseOfPlaymaker = 107;
        internal const int UseOfSubstitutions = 108;
        internal const int Width = 109;
    }
    internal static class CompetitionBonusOffsets
    {
        internal const int Club = 8;
        internal const int CompetitionRowId = 16;
        internal const int Date = 24;
        internal const int PlayerUID = 32;
        internal const int Value = 36;
    }
    internal static class InjuryLayout
    {
        internal const int ExtraDays = 8;
        internal const int Injury = 16;
        internal const int MinimumDays = 24;
        internal const int StartDate = 32;
        internal const int Treatment = 40;
    }
    internal static class LeagueAddresses
    {
        internal const int ActualCompetition = 8;
        internal const int BackgroundColor = 16;
        internal const int ContinentAddress = 24;
        internal const int ForegroundColor = 32;
        internal const int ID = 40;
        internal const int ID2 = 44;
        internal const int Name = 48;
        internal const int NationAddress = 56;
        internal const int PreviousReputation = 64;
        internal const int RowID = 68;
        internal const int Rules = 72;
        internal const int ShortName = 80;
        internal const int TrimColor = 88;
        internal static int TypeGroups = -1; // learned from the game; -1 until then
        internal static int TypeNormal = -1; // learned from the game; -1 until then
        internal const int WinterBallColor = 96;
        internal const int WinterBallEndDate = 104;
        internal const int WinterBallStartDate = 112;
    }
    internal static class LIVED_IN_COUNTRIES
    {
        internal const int DAYS_PASSED = 8;
        internal const int TEAM = 16;
    }
    internal static class LocalRegionAddresses
    {
        internal const int ID = 8;
        internal const int ID2 = 12;
        internal const int Languages = 16;
        internal const int Name = 40;
        internal const int NationAddress = 48;
        internal const int Population = 56;
        internal const int RowID = 60;
    }
    /// <summary>
    /// The nation's generated players, in the nation's record after its other fields (NationStructure).
    /// </summary>
    internal static class lra
    {
        internal const int ctv = 464;
        internal const int ctw = 465;
        internal const int ctx = 466;
        internal const int cty = 467;
        internal const int ctz = 468;
        internal const int cua = 469;
        internal const int cub = 470;
        internal const int cuc = 471;
    }
    internal static partial class lrb
    {
        internal const int cvc = 8;
        internal const int cve = 192;
        internal const int cvf = 194;
        internal const int cvg = 196;
        internal const int cvh = 192;
        internal const int cvi = 208;
        internal const int cvj = 216;
        internal const int cvk = 224;
        internal const int cvl = 232;
        internal const int cvm = 240;
        internal const int cvn = 248;
        internal const int cvo = 252;
        internal const int cvp = 253;
        internal const int cvq = 254;
        internal const int cvr = 255;
        internal const int cvs = 256;
        internal const int cvt = 257;
        internal const int cvu = 258;
        internal const int cvv = 264;
        internal const int cvx = 288;
        internal const int cvy = 289;
        internal const int cvz = 290;
    }
    internal static class lsg
    {
        internal const int cuf = 8;
        internal const int cuh = 32;
    }
    internal static class lsh
    {
        internal const int cut = 8;
        internal const int cuu = 32;
    }
    internal static class lsn
    {
        internal const int cux = 8;
        internal const int cuy = 16;
        internal const int cuz = 24;
        internal const int cva = 32;
    }
    internal static class lsr
    {
        internal const int cwc = 8;
        internal const int cwd = 16;
    }
    internal static class lsv
    {
        internal const int cuk = 8;
        internal const int cul = 9;
        internal const int cum = 10;
        internal const int cun = 16;
        internal const int cuo = 24;
    }
    internal static class ltp
    {
        internal const int cwf = 8;
        internal const int cwg = 16;
        internal const int cwh = 17;
        internal const int cwi = 24;
        internal const int cwk = 32;
        internal const int cwl = 33;
        internal const int cwm = 34;
        internal const int cwn = 35;
        internal const int cwo = 36;
        internal const int cwp = 37;
    }
    internal static class MediaClubAddresses
    {
        internal const int ClubBeginning = 8;
        internal const int URL = 16;
    }
    internal static class MediaSourceAddresses
    {
        internal const int City = 8;
        internal const int Continent = 16;
        internal const int ID = 24;
        internal const int ID2 = 28;
        internal const int Name = 32;
        internal const int Period = 40;
        internal const int RowID = 44;
        internal const int Scope = 48;
        internal const int Style = 49;
        internal const int URL = 56;
    }
    internal static class OfferLayout
    {
        internal const int Contract = 8;
        internal const int OfferStatus = 16;
        internal const int TransferId = 20;
    }
    internal static class PersonalityOffsets
    {
        internal const int Adaptability = 8;
        internal const int Ambition = 9;
        internal const int Controversy = 10;
        internal const int Loyalty = 11;
        internal const int Pressure = 12;
        internal const int Professional = 13;
        internal const int Sportsmanship = 14;
        internal const int Temperament = 15;
    }
    /// <summary>A player's physical attributes, in his record after PlayerLayout.Attributes.</summary>
    internal static class PlayerAttributesOffsets
    {
        internal static class Attributes
        {
            internal const int Acceleration = 432;
            internal const int Agility = 433;
            internal const int Balance = 434;
            internal const int Jumping = 435;
            internal const int LeftFoot = 436;
            internal const int NaturalFitness = 437;
            internal const int Pace = 438;
            internal const int RightFoot = 439;
            internal const int Stamina = 440;
            internal const int Strength = 441;
        }
    }
    internal static class PlayerBuyBackOffsets
    {
        internal const int BuyBackFee = 8;
        internal const int Club = 16;
        internal const int EndDate = 24;
        internal const int PlayerUID = 32;
        internal const int StartDate = 40;
    }
    internal static class PlayerInjuryOffsets
    {
        internal const int RecordSize = 48;
    }
    internal static class PlayerLayout
    {
        /// <summary>
        /// A player's attribute block, in his record after his other fields (NativeLayout, to 378).
        /// </summary>
        internal static class Attributes
        {
            internal const int AerialAbility = 384;
            internal const int Aggression = 385;
            internal const int Anticipation = 386;
            internal const int Bravery = 387;
            internal const int CommandOfArea = 388;
            internal const int Communication = 389;
            internal const int Composure = 390;
            internal const int Concentration = 391;
            internal const int Consistency = 392;
            internal const int Corners = 393;
            internal const int Crossing = 394;
            internal const int Decisions = 395;
            internal const int Determination = 396;
            internal const int Dirtiness = 397;
            internal const int Dribbling = 398;
            internal const int Eccentricity = 399;
            internal const int Finishing = 400;
            internal const int FirstTouch = 401;
            internal const int Flair = 402;
            internal const int Freekicks = 403;
            internal const int Handling = 404;
            internal const int Heading = 405;
            internal const int ImportantMatches = 406;
            internal const int InjuryProness = 407;
            internal const int Kicking = 408;
            internal const int Leadership = 409;
            internal const int LongShots = 410;
            internal const int Longthrows = 411;
            internal const int Marking = 412;
            internal const int OffTheBall = 413;
            internal const int OneOnOnes = 414;
            internal const int Passing = 415;
            internal const int PenaltyTaking = 416;
            internal const int Positioning = 417;
            internal const int Reflexes = 418;
            internal const int RushingOut = 419;
            internal const int Tackling = 420;
            internal const int Teamwork = 421;
            internal const int Technique = 422;
            internal const int TendencyToPunch = 423;
            internal const int Throwing = 424;
            internal const int Versatility = 425;
            internal const int Vision = 426;
            internal const int Workrate = 427;
        }
    }
    /// <summary>A player's positions, in his record after his physical attributes.</summary>
    internal static class PlayerOffsets
    {
        internal static class Positions
        {
            internal const int AttackingMidCentral = 448;
            internal const int AttackingMidLeft = 449;
            internal const int AttackingMidRight = 450;
            internal const int DefenderCentral = 451;
            internal const int DefenderLeft = 452;
            internal const int DefenderRight = 453;
            internal const int DefensiveMidfielder = 454;
            internal const int Goalkeeper = 455;
            internal const int MidfielderCentral = 456;
            internal const int MidfielderLeft = 457;
            internal const int MidfielderRight = 458;
            internal const int Striker = 459;
            internal const int Sweeper = 460;
            internal const int WingBackLeft = 461;
            internal const int WingBackRight = 462;
        }
    }
    internal static class PlayerStatusOffsets
    {
        internal const int Injuries = 8;
        internal const int Unavailability = 32;
    }
    internal static class PlayerTacticalFamiliarityOffsets
    {
        internal const int ClosingDown = 8;
        internal const int CreativeFreedom = 16;
        internal const int Date = 24;
        internal const int Marking = 32;
        internal const int Mentality = 40;
        internal const int PassingStyle = 48;
        internal const int PositionRoleDuty = 56;
        internal const int Tempo = 80;
        internal const int Width = 88;
    }
    internal static class PlayerTacticalFamiliarityPositionRoleDutyOffsets
    {
        internal const int RecordSize = 32;
        internal const int UnknownInt = 16;
        internal const int UnknownInt2 = 20;
        internal const int UnknownInt3 = 24;
        internal const int UnknownShort = 28;
        internal const int Value = 30;
    }
    internal static class PlayerUnavailabilityOffsets
    {
        internal const int ItemRowId = 8;
        internal const int NumberOfDays = 12;
        internal const int NumberOfMatches = 14;
        internal const int NumberOfMatchesFulfilled = 15;
        internal const int NumberOfPoints = 16;
        internal const int Reason = 17;
        internal const int RecordSize = 48;
        internal const int Scope = 32;
        internal const int StartDate = 40;
    }
    internal static class PlayerUnhappinessOffsets
    {
        internal const int EndDate = 8;
        internal const int InitDate = 16;
        internal const int Reason = 24;
        internal const int Type = 26;
    }
    internal static class RegionOffsets
    {
        internal const int Id = 8;
        internal const int Id2 = 12;
        internal const int RowId = 16;
    }
    internal static class RelationOffsets
    {
        internal const int Level = 8;
        internal const int NumberOrReason = 10;
        internal const int ObjectAddress = 16;
        internal const int ObjectType = 24;
        // The older relations' names for the same bytes: the subtype (an age range, a
        // registration) is kept in the level byte, the permanence in the permanent-or-nationality
        // byte and the reason in the low byte of the number-or-reason.
        internal const int Permanent = PermanentOrNationalityInfo;
        internal const int PermanentOrNationalityInfo = 26;
        internal const int Reason = NumberOrReason;
        internal const int RelationType = 28;
        internal const int SubType = Level;
        internal const int Unknown1 = 34;
        internal const int Unknown2 = 36;
    }
    internal static class ScoutingOffsets
    {
        /// <summary>
        /// A staff member's attributes that GameIdTable.ScoutingOffsets doesn't hold, in his record
        /// after those.
        /// </summary>
        internal static class ScoutingDataOffsets
        {
            internal const int Adaptability = 72;
            internal const int clubChairmanBusiness = 73;
            internal const int clubChairmanInterference = 74;
            internal const int clubChairmanPatience = 75;
            internal const int clubChairmanResources = 76;
            internal const int Determination = 77;
            internal const int dlt = 78;
            internal const int dmk = 79;
            internal const int dmq = 80;
            internal const int dmy = 81;
            internal const int JudgingPlayerAbility = 82;
            internal const int JudgingPlayerData = 83;
            internal const int JudgingPlayerPotential = 84;
            internal const int JudgingStaffAbility = 85;
            internal const int JudgingTeamData = 86;
            internal const int LevelOfDiscipline = 87;
            internal const int Motivating = 88;
            internal const int Negotiating = 89;
            internal const int Physiotherapy = 90;
            internal const int PresentingData = 91;
            internal const int SportsScience = 92;
            internal const int TacticalKnowledge = 93;
        }
    }
    internal static class SellOnOffsets
    {
        internal const int Club = 8;
        internal const int Percentage = 16;
        internal const int PlayerUID = 20;
        internal const int SignedFor = 24;
    }
    internal static class StageLayout
    {
        internal const int ID = 8;
        internal const int ID2 = 12;
        internal const int Name = 16;
        internal const int PluralName = 24;
        internal const int RowID = 32;
        internal const int ShortName = 40;
    }
    internal static class StandingLayout
    {
        internal const int Draws = 8;
        internal const int GamesPlayed = 9;
        internal const int GoalsAllowed = 10;
        internal const int GoalsScored = 11;
        internal const int Lost = 12;
        internal const int Position = 13;
        internal const int Team = 16;
        internal const int TotalPts = 24;
        internal const int Wins = 26;
    }
    internal static class TacticFamiliarityLayout
    {
        internal const int ClosingDown = 8;
        internal const int CreativeFreedom = 9;
        internal const int Formation = 10;
        internal const int Marking = 11;
        internal const int Mentality = 12;
        internal const int PassingStyle = 13;
        internal const int Tempo = 14;
        internal const int Width = 15;
    }
    internal static class TaxRuleLayout
    {
        internal const int CappedAmount = 8;
        internal const int LowerAmount = 12;
        internal const int Percentage = 16;
        internal const int PersonType = 20;
        internal const int Type = 21;
        internal const int UpperAmount = 24;
        internal const int Year = 28;
    }
    internal static class TreatmentInfoOffsets
    {
        internal const int Agreement = 8;
        internal const int Continent = 16;
        internal const int EndDate = 24;
        internal const int ExcludedNation = 40;
        internal const int Nation = 48;
        internal const int Region = 56;
        internal const int StartDate = 64;
    }
    internal static class WeatherOffsets
    {
        internal const int Breezy = 8;
        internal const int Calm = 9;
        internal const int Cold = 10;
        internal const int Downpour = 11;
        internal const int Drizzle = 12;
        internal const int Dry = 13;
        internal const int Fine = 14;
        internal const int Freezing = 15;
        internal const int Gale = 16;
        internal const int Gusty = 17;
        internal const int Hot = 18;
        internal const int Mild = 19;
        internal const int Shower = 20;
        internal const int StartDay = 22;
        internal const int Strong = 24;
        internal const int VeryHot = 25;
        internal const int Warm = 26;
        internal const int Wet = 27;
    }
    internal static class WorkPermitOffsets
    {
        internal const int DaysToWaitForNextApplication = 8;
        internal const int DecisionDate = 10;
        internal const int DecisionType = 11;
        internal const int RuleType = 12;
        internal const int Threshold = 14;
    }
}
