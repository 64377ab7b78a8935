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
    internal static class CoachTacticsOffsets
    {
        internal const int Attacking = 8;
        internal const int Depth = 9;
        internal const int Directness = 10;
        internal const int Flamboyancy = 11;
        internal const int Flexibility = 12;
        internal const int FreeRoles = 13;
        internal const int Marking = 14;
        internal const int OffSide = 15;
        internal const int Pressing = 16;
        internal const int SittingBack = 17;
        internal const int Tempo = 18;
        internal const int UseOfPlaymaker = 19;
        internal const int UseOfSubstitutions = 20;
        internal const int Width = 21;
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
        internal const int Name = 24;
        internal const int NationAddress = 32;
        internal const int Population = 40;
        internal const int RowID = 44;
    }
    internal static class lra
    {
        internal const int ctv = 8;
        internal const int ctw = 9;
        internal const int ctx = 10;
        internal const int cty = 11;
        internal const int ctz = 12;
        internal const int cua = 13;
        internal const int cub = 14;
        internal const int cuc = 15;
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
        internal const int cuh = 16;
    }
    internal static class lsh
    {
        internal const int cut = 8;
        internal const int cuu = 16;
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
    internal static class PlayerAttributesOffsets
    {
        internal static class Attributes
        {
            internal const int Acceleration = 8;
            internal const int Agility = 9;
            internal const int Balance = 10;
            internal const int Jumping = 11;
            internal const int LeftFoot = 12;
            internal const int NaturalFitness = 13;
            internal const int Pace = 14;
            internal const int RightFoot = 15;
            internal const int Stamina = 16;
            internal const int Strength = 17;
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
        internal static class Attributes
        {
            internal const int AerialAbility = 8;
            internal const int Aggression = 9;
            internal const int Anticipation = 10;
            internal const int Bravery = 11;
            internal const int CommandOfArea = 12;
            internal const int Communication = 13;
            internal const int Composure = 14;
            internal const int Concentration = 15;
            internal const int Consistency = 16;
            internal const int Corners = 17;
            internal const int Crossing = 18;
            internal const int Decisions = 19;
            internal const int Determination = 20;
            internal const int Dirtiness = 21;
            internal const int Dribbling = 22;
            internal const int Eccentricity = 23;
            internal const int Finishing = 24;
            internal const int FirstTouch = 25;
            internal const int Flair = 26;
            internal const int Freekicks = 27;
            internal const int Handling = 28;
            internal const int Heading = 29;
            internal const int ImportantMatches = 30;
            internal const int InjuryProness = 31;
            internal const int Kicking = 32;
            internal const int Leadership = 33;
            internal const int LongShots = 34;
            internal const int Longthrows = 35;
            internal const int Marking = 36;
            internal const int OffTheBall = 37;
            internal const int OneOnOnes = 38;
            internal const int Passing = 39;
            internal const int PenaltyTaking = 40;
            internal const int Positioning = 41;
            internal const int Reflexes = 42;
            internal const int RushingOut = 43;
            internal const int Tackling = 44;
            internal const int Teamwork = 45;
            internal const int Technique = 46;
            internal const int TendencyToPunch = 47;
            internal const int Throwing = 48;
            internal const int Versatility = 49;
            internal const int Vision = 50;
            internal const int Workrate = 51;
        }
    }
    internal static class PlayerOffsets
    {
        internal static class Positions
        {
            internal const int AttackingMidCentral = 8;
            internal const int AttackingMidLeft = 9;
            internal const int AttackingMidRight = 10;
            internal const int DefenderCentral = 11;
            internal const int DefenderLeft = 12;
            internal const int DefenderRight = 13;
            internal const int DefensiveMidfielder = 14;
            internal const int Goalkeeper = 15;
            internal const int MidfielderCentral = 16;
            internal const int MidfielderLeft = 17;
            internal const int MidfielderRight = 18;
            internal const int Striker = 19;
            internal const int Sweeper = 20;
            internal const int WingBackLeft = 21;
            internal const int WingBackRight = 22;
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
        internal static class ScoutingDataOffsets
        {
            internal const int Adaptability = 8;
            internal const int clubChairmanBusiness = 9;
            internal const int clubChairmanInterference = 10;
            internal const int clubChairmanPatience = 11;
            internal const int clubChairmanResources = 12;
            internal const int Determination = 13;
            internal const int dlt = 14;
            internal const int dmk = 15;
            internal const int dmq = 16;
            internal const int dmy = 17;
            internal const int JudgingPlayerAbility = 18;
            internal const int JudgingPlayerData = 19;
            internal const int JudgingPlayerPotential = 20;
            internal const int JudgingStaffAbility = 21;
            internal const int JudgingTeamData = 22;
            internal const int LevelOfDiscipline = 23;
            internal const int Motivating = 24;
            internal const int Negotiating = 25;
            internal const int Physiotherapy = 26;
            internal const int PresentingData = 27;
            internal const int SportsScience = 28;
            internal const int TacticalKnowledge = 29;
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
        internal const int ExcludedNation = 32;
        internal const int Nation = 40;
        internal const int Region = 48;
        internal const int StartDate = 56;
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
